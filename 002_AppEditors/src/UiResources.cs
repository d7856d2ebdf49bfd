namespace App.Editors
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using App.Text;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class UiResources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal UiResources()
        {
        }

        internal static System.Drawing.Bitmap BitmapResource1()
        {
            object obj2 = Manager.GetObject(Strings.Text243(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource2()
        {
            object obj2 = Manager.GetObject(Strings.Text244(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource3()
        {
            object obj2 = Manager.GetObject(Strings.Text245(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource4()
        {
            object obj2 = Manager.GetObject(Strings.Text246(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource5()
        {
            object obj2 = Manager.GetObject(Strings.Text247(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource6()
        {
            object obj2 = Manager.GetObject(Strings.Text248(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource7()
        {
            object obj2 = Manager.GetObject(Strings.Text249(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource8()
        {
            object obj2 = Manager.GetObject(Strings.Text250(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource9()
        {
            object obj2 = Manager.GetObject(Strings.Text251(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource10()
        {
            object obj2 = Manager.GetObject(Strings.Text252(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource11()
        {
            object obj2 = Manager.GetObject(Strings.Text253(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource12()
        {
            object obj2 = Manager.GetObject(Strings.Text254(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource13()
        {
            object obj2 = Manager.GetObject(Strings.Text255(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource14()
        {
            object obj2 = Manager.GetObject(Strings.Text256(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource15()
        {
            object obj2 = Manager.GetObject(Strings.Text257(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource16()
        {
            object obj2 = Manager.GetObject(Strings.Text258(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource17()
        {
            object obj2 = Manager.GetObject(Strings.Text259(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource18()
        {
            object obj2 = Manager.GetObject(Strings.Text260(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap ImageIcon()
        {
            object obj2 = Manager.GetObject(Strings.Text261(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource19()
        {
            object obj2 = Manager.GetObject(Strings.Text262(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static string StringResource1()
        {
            return Manager.GetString(Strings.Text263(), resourceCulture);
        }

        internal static string StringResource2()
        {
            return Manager.GetString(Strings.Text264(), resourceCulture);
        }

        internal static string ToolName()
        {
            return Manager.GetString(Strings.Text265(), resourceCulture);
        }

        internal static string StringResource3()
        {
            return Manager.GetString(Strings.Text266(), resourceCulture);
        }

        internal static string StringResource4()
        {
            return Manager.GetString(Strings.Text267(), resourceCulture);
        }

        internal static string StringResource5()
        {
            return Manager.GetString(Strings.Text268(), resourceCulture);
        }

        internal static string StringResource6()
        {
            return Manager.GetString(Strings.Text269(), resourceCulture);
        }

        internal static string StringResource7()
        {
            return Manager.GetString(Strings.Text270(), resourceCulture);
        }

        internal static string StringResource8()
        {
            return Manager.GetString(Strings.Text271(), resourceCulture);
        }

        internal static string StringResource9()
        {
            return Manager.GetString(Strings.Text272(), resourceCulture);
        }

        internal static string StringResource10()
        {
            return Manager.GetString(Strings.Text273(), resourceCulture);
        }

        internal static string StringResource11()
        {
            return Manager.GetString(Strings.Text274(), resourceCulture);
        }

        internal static string StringResource12()
        {
            return Manager.GetString(Strings.Text275(), resourceCulture);
        }

        internal static string CaptionText()
        {
            return Manager.GetString(Strings.Text276(), resourceCulture);
        }

        internal static string DescriptionText()
        {
            return Manager.GetString(Strings.Text277(), resourceCulture);
        }

        internal static string StringResource13()
        {
            return Manager.GetString(Strings.Text278(), resourceCulture);
        }

        internal static string StringResource14()
        {
            return Manager.GetString(Strings.Text279(), resourceCulture);
        }

        internal static string StringResource15()
        {
            return Manager.GetString(Strings.Text280(), resourceCulture);
        }

        internal static string StringResource16()
        {
            return Manager.GetString(Strings.Text281(), resourceCulture);
        }

        internal static string StringResource17()
        {
            return Manager.GetString(Strings.Text282(), resourceCulture);
        }

        internal static string StringResource18()
        {
            return Manager.GetString(Strings.Text283(), resourceCulture);
        }

        internal static string StringResource19()
        {
            return Manager.GetString(Strings.Text284(), resourceCulture);
        }

        internal static string StringResource20()
        {
            return Manager.GetString(Strings.Text285(), resourceCulture);
        }

        internal static string NavigateTabText()
        {
            return Manager.GetString(Strings.Text286(), resourceCulture);
        }

        internal static string StringResource21()
        {
            return Manager.GetString(Strings.Text287(), resourceCulture);
        }

        internal static string StringResource22()
        {
            return Manager.GetString(Strings.Text288(), resourceCulture);
        }

        internal static string StringResource23()
        {
            return Manager.GetString(Strings.Text289(), resourceCulture);
        }

        internal static string StringResource24()
        {
            return Manager.GetString(Strings.Text290(), resourceCulture);
        }

        internal static string StringResource25()
        {
            return Manager.GetString(Strings.Text291(), resourceCulture);
        }

        internal static System.Drawing.Bitmap BitmapResource20()
        {
            object obj2 = Manager.GetObject(Strings.Text292(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        internal static System.Drawing.Bitmap BitmapResource21()
        {
            object obj2 = Manager.GetObject(Strings.Text293(), resourceCulture);
            return (System.Drawing.Bitmap) obj2;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager Manager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager(Strings.Text242(), typeof(UiResources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
