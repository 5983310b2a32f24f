/*
 * Reads settings.json beside the executable and scans its "plugins" list for an entry that
 * resolves to IxtaRio.dll inside Data\Plugins\IxtaRio, then starts the IxtaRioWindow.exe next
 * to it. Any failure ends in an exception whose message is shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Forms;
internal static class VoiceEntry {
	[STAThread]
	static void Main() {
		try {
			string appDir=AppDomain.CurrentDomain.BaseDirectory;
			// The trailing separator means the prefix test below matches only paths inside this
			// folder, not a sibling such as IxtaRio2.
			string pluginDir=Path.GetFullPath(Path.Combine(appDir,"Data","Plugins","IxtaRio"))+Path.DirectorySeparatorChar;
			var settings=new JavaScriptSerializer().Deserialize<Dictionary<string,object>>(File.ReadAllText(Path.Combine(appDir,"settings.json")));
			object plugins;
			if(!settings.TryGetValue("plugins",out plugins))throw new IOException("Voice ist noch nicht installiert.");
			foreach(object item in (System.Collections.IEnumerable)plugins){
				// GetFullPath collapses "..", so an entry like
				// "Data\Plugins\IxtaRio\..\x\IxtaRio.dll" fails the prefix test.
				string assembly=Path.GetFullPath(Path.Combine(appDir,Convert.ToString(item)));
				if(assembly.StartsWith(pluginDir,StringComparison.OrdinalIgnoreCase) && string.Equals(Path.GetFileName(assembly),"IxtaRio.dll",StringComparison.OrdinalIgnoreCase)){
					string helper=Path.Combine(Path.GetDirectoryName(assembly),"IxtaRioWindow.exe");
					if(File.Exists(helper)){
						Process.Start(new ProcessStartInfo{FileName=helper,WorkingDirectory=Path.GetDirectoryName(helper),UseShellExecute=true});
						// Only the first qualifying entry with an existing helper is started.
						return;
					}
				}
			}
			// Reached when no entry qualifies, including an empty list.
			throw new IOException("Bitte zuerst den Voice-Client 0.7 installieren.");
		}catch(Exception ex){
			MessageBox.Show(ex.Message,"IxtaRio",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
	}
}
