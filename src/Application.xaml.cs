using System.Windows;

namespace SampleClient
{
    /// <summary>
    /// Application
    /// </summary>
    public partial class Application : System.Windows.Application
    {
    }
}
