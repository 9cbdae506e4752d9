M = game/Mods/MicRecorder
L = $(M)/libs
N = packages/naudio
C = mcs -t:library -r:game/UnityModManager.dll
R = cd game && MONO_IOMAP=all csharp -r:UnityModManager.dll,Mods/MicRecorder/Startup.dll -e 'SolbeRix.Startup.Load(new UnityModManagerNet.UnityModManager.ModEntry())'

all:
	dotnet restore libs.proj --packages packages
	mkdir -p $(L)
	cp $(N)/2.2.1/lib/net472/*.dll $(N).*/2.2.1/lib/netstandard2.0/*.dll $(L)
	cp src/Info.json $(M)
	for n in Lame WinForms Lame.x64.LameDLLWrap; do mcs -t:library -out:$(L)/NAudio.$$n.dll stubs/Empty.cs; done
	mcs -t:library -out:game/UnityModManager.dll stubs/UnityModManager.cs
	$(C) -out:$(M)/Startup.dll src/Startup.cs
	$(C) -r:Facades/netstandard,$(L)/NAudio.Core.dll,$(L)/NAudio.WinMM.dll -out:$(M)/MicRecorder.dll stubs/MicRecorder.cs

run: all
	$(R)

test: all
	export MONO_LOG_LEVEL=info MONO_LOG_MASK=asm; $(R) >log
	grep 'MicRecorder set up' game/log
	for n in NAudio.Core NAudio NAudio.WinMM NAudio.Lame NAudio.WinForms NAudio.Lame.x64.LameDLLWrap; do grep "from location.*libs.$$n.dll" game/log || exit 1; done
	echo 1 passed, 0 failed
