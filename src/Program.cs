using System;
using System.Windows.Forms;

namespace MusicPlay
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Main());
        }
    }
}
