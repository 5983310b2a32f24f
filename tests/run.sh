# Runs the launcher from bin/ in a folder of its own for each case; `make test` runs it under Xvfb.
pass=0 fail=0 t=$(mktemp -d)
ok() { if [ "$2" = 0 ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
setup() { d=$t/$1; mkdir -p $d; cp bin/VoiceEntry.exe $d; [ -z "$2" ] || echo "$2" >$d/settings.json; }
helper() { mkdir -p $d/Data/Plugins/$1; cp bin/Data/Plugins/IxtaRio/IxtaRioWindow.exe $d/Data/Plugins/$1; }

# Only the last entry qualifies and has its helper; the launcher must start it and end without a box.
setup launch '{"plugins":["Data/Plugins/IxtaRio2/IxtaRio.dll","Data/Plugins/IxtaRio/../x/IxtaRio.dll","Data/Plugins/IxtaRio/sub/Other.dll","Data/Plugins/IxtaRio/none/IxtaRio.dll","Data/Plugins/IxtaRio/IxtaRio.dll"]}'
for h in IxtaRio2 x IxtaRio/sub IxtaRio; do helper $h; done
out=$(timeout 30 mono $d/VoiceEntry.exe); rc=$?
[ $rc = 0 ] && [ "$out" = "IxtaRioWindow started in $d/Data/Plugins/IxtaRio" ]; ok launch $?

# No "plugins" key, an empty list, no settings.json: a box titled IxtaRio, and no helper started.
for c in 'no-key:{"other":["Data/Plugins/IxtaRio/IxtaRio.dll"]}' 'empty:{"plugins":[]}' 'no-file:'; do
	setup ${c%%:*} "${c#*:}"; helper IxtaRio
	mono $d/VoiceEntry.exe >$d/out & p=$!
	timeout 30 xdotool search --sync --name '^IxtaRio$' >/dev/null; rc=$?
	kill $p; wait $p
	[ $rc = 0 ] && [ ! -s $d/out ]; ok ${c%%:*} $?
done
rm -rf $t
echo "$pass passed, $fail failed"
[ $fail = 0 ]
