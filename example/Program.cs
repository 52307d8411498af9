/*
 * Starts a WinForms host. It signs in through LogInStandIn with a user code from the command line.
 * It then finds a Control type by class name in the assembly that holds DKFormBase, creates it and
 * runs it as the main window. Main keeps a fixed order: visual styles are set before any window
 * exists, sign-in must succeed before Create is called, and the exit code reports the outcome.
 * Create uses a static Instance property when the type has one and otherwise calls Construct. A
 * result that is not a Form is wrapped in a plain Form.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Client.Controls;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Example
{
    /// <summary>
    /// 宿主程序的部分：登录（替代的登录），然后打开命令行指定的画面或控件。
    /// 用法：mono Example.exe F_MST_012001 [用户代码]
    /// </summary>
    public static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Exit code 2 means no class name was given, 1 means sign-in was refused, and 0 is
            // returned only after the window closes.
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Example.exe <ClassName> [UserCode]");
                return 2;
            }
            // Without a second argument the user code is "admin".
            if (!LogInStandIn.SignIn(args.Length > 1 ? args[1] : "admin"))
            {
                Console.Error.WriteLine("sign-in failed");
                return 1;
            }
            Application.Run(Create(args[0]));
            return 0;
        }

        /// <summary>
        /// 按类名创建画面；控件放在一个普通窗口中
        /// </summary>
        public static Form Create(string className)
        {
            // First throws InvalidOperationException when no type has exactly this name or none of
            // the matches derives from Control.
            Type type = typeof(DKFormBase).Assembly.GetTypes()
                .First(t => t.Name == className && typeof(Control).IsAssignableFrom(t));
            PropertyInfo instance = type.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static);
            // A public static Instance property is read with no index arguments, so the object it
            // holds is shown instead of a newly built one.
            object created = instance != null ? instance.GetValue(null, null) : Construct(type);
            Form form = created as Form;
            if (form == null)
            {
                Control control = (Control)created;
                form = new Form { Text = className, Width = 420, Height = 120 };
                control.Location = new System.Drawing.Point(12, 12);
                form.Controls.Add(control);
                //像设计器生成的画面一样，加入后再设定大小（Mono 在控件自己的 SizeChanged 布局之后才缩放）
                System.Drawing.Size size = control.Size;
                // Assigning a different size first makes both assignments real changes; assigning
                // the unchanged size alone would raise no SizeChanged.
                control.Size = new System.Drawing.Size(size.Width + 1, size.Height);
                control.Size = size;
            }
            return form;
        }

        /// <summary>
        /// 用参数最少的公开构造函数创建（参数取默认值）
        /// </summary>
        private static object Construct(Type type)
        {
            // With no public constructor First throws. Example: a type with constructors (int) and
            // (string, bool) is built through the (int) one.
            ConstructorInfo ctor = type.GetConstructors().OrderBy(c => c.GetParameters().Length).First();
            // Value-type parameters get their default (0, false) and reference-type parameters get
            // null, so the (int) constructor above is called with 0.
            object[] values = ctor.GetParameters()
                .Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null)
                .ToArray();
            return ctor.Invoke(values);
        }
    }
}
