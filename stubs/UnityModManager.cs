// 宿主程序Unity Mod Manager的简单替身
namespace UnityModManagerNet
{
    public class UnityModManager
    {
        public class ModEntry
        {
        }
    }
}
