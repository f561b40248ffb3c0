// 替身：宿主程序的前置数据传递接口 COM 对象 FuncStorage.FuncStorage（共享数据保存、启动、关闭、对象调用）。
// MainForm 只创建它，不调用任何成员；真实对象由宿主在 Windows 上注册提供。
namespace FuncStorage
{
    public class FuncStorage
    {
    }
}
