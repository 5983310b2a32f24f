H=bin/Data/Plugins/IxtaRio/IxtaRioWindow.exe
bin/VoiceEntry.exe: src/VoiceEntry.cs stubs/IxtaRioWindow.cs stubs/settings.json
	mkdir -p $(dir $H)
	mcs -target:winexe -r:System.Windows.Forms -r:System.Web.Extensions -out:$@ src/VoiceEntry.cs
	mcs -out:$H stubs/IxtaRioWindow.cs
	cp stubs/settings.json bin/
test: bin/VoiceEntry.exe
	xvfb-run -a bash tests/run.sh
.PHONY: test
