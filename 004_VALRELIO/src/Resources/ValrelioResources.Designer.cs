namespace VALRELIO.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ValrelioResources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public ValrelioResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VALRELIO.Resources.ValrelioResources", typeof(ValrelioResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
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

        public static string BakFileEnding
        {
            get
            {
                return ResourceManager.GetString("BakFileEnding", resourceCulture);
            }
        }

        public static string CancelString
        {
            get
            {
                return ResourceManager.GetString("CancelString", resourceCulture);
            }
        }

        public static string CNSPcentString
        {
            get
            {
                return ResourceManager.GetString("CNSPcentString", resourceCulture);
            }
        }

        public static string CNSString
        {
            get
            {
                return ResourceManager.GetString("CNSString", resourceCulture);
            }
        }

        public static string CountdownWindowTitle
        {
            get
            {
                return ResourceManager.GetString("CountdownWindowTitle", resourceCulture);
            }
        }

        public static string DefaultUsername
        {
            get
            {
                return ResourceManager.GetString("DefaultUsername", resourceCulture);
            }
        }

        public static string DRAvgRTString
        {
            get
            {
                return ResourceManager.GetString("DRAvgRTString", resourceCulture);
            }
        }

        public static string DRPcentString
        {
            get
            {
                return ResourceManager.GetString("DRPcentString", resourceCulture);
            }
        }

        public static string DRString
        {
            get
            {
                return ResourceManager.GetString("DRString", resourceCulture);
            }
        }

        public static string ErrorValidatingTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorValidatingTitle", resourceCulture);
            }
        }

        public static string FRPcentString
        {
            get
            {
                return ResourceManager.GetString("FRPcentString", resourceCulture);
            }
        }

        public static string FRString
        {
            get
            {
                return ResourceManager.GetString("FRString", resourceCulture);
            }
        }

        public static System.Drawing.Icon Green_logo_Icon
        {
            get
            {
                object obj = ResourceManager.GetObject("Green_logo_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string IRAvgRTString
        {
            get
            {
                return ResourceManager.GetString("IRAvgRTString", resourceCulture);
            }
        }

        public static string IRPcentString
        {
            get
            {
                return ResourceManager.GetString("IRPcentString", resourceCulture);
            }
        }

        public static string IRString
        {
            get
            {
                return ResourceManager.GetString("IRString", resourceCulture);
            }
        }

        public static string LDFRPcentString
        {
            get
            {
                return ResourceManager.GetString("LDFRPcentString", resourceCulture);
            }
        }

        public static string LDFRString
        {
            get
            {
                return ResourceManager.GetString("LDFRString", resourceCulture);
            }
        }

        public static string MCAvgRTString
        {
            get
            {
                return ResourceManager.GetString("MCAvgRTString", resourceCulture);
            }
        }

        public static string MCPcentString
        {
            get
            {
                return ResourceManager.GetString("MCPcentString", resourceCulture);
            }
        }

        public static string MCString
        {
            get
            {
                return ResourceManager.GetString("MCString", resourceCulture);
            }
        }

        public static string ModifyDummyNamesInstructions
        {
            get
            {
                return ResourceManager.GetString("ModifyDummyNamesInstructions", resourceCulture);
            }
        }

        public static string OKString
        {
            get
            {
                return ResourceManager.GetString("OKString", resourceCulture);
            }
        }

        public static string OralWmtInstructions
        {
            get
            {
                return ResourceManager.GetString("OralWmtInstructions", resourceCulture);
            }
        }

        public static string PAPcentString
        {
            get
            {
                return ResourceManager.GetString("PAPcentString", resourceCulture);
            }
        }

        public static string PasswordString
        {
            get
            {
                return ResourceManager.GetString("PasswordString", resourceCulture);
            }
        }

        public static string PAString
        {
            get
            {
                return ResourceManager.GetString("PAString", resourceCulture);
            }
        }

        public static string TimingInfoFormatString
        {
            get
            {
                return ResourceManager.GetString("TimingInfoFormatString", resourceCulture);
            }
        }

        public static string TimingInfoTitle
        {
            get
            {
                return ResourceManager.GetString("TimingInfoTitle", resourceCulture);
            }
        }

        public static string WmtAbbreviation
        {
            get
            {
                return ResourceManager.GetString("WmtAbbreviation", resourceCulture);
            }
        }
    }
}
