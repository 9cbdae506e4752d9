// 本mod自己的MicRecorder.dll的替身，它另外构建
using NAudio.Wave;
using UnityModManagerNet;

namespace MicRecorder
{
    public static class Main
    {
        public static void Setup(UnityModManager.ModEntry modEntry)
        {
            System.Console.WriteLine("MicRecorder set up to record " + new WaveInEvent().WaveFormat);
        }
    }
}
