namespace MapInterface.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("MapInterface.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap BT_connect
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("BT_connect");
            }
        }

        internal static System.Drawing.Bitmap BT_disconnect
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("BT_disconnect");
            }
        }

        internal static System.Drawing.Bitmap Data_Line_Chart_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Data_Line_Chart_icon");
            }
        }

        internal static System.Drawing.Bitmap Data_Scatter_Plot_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Data_Scatter_Plot_icon");
            }
        }

        internal static System.Drawing.Bitmap EPROM_burn
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("EPROM_burn");
            }
        }

        internal static System.Drawing.Bitmap EPROM_load
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("EPROM_load");
            }
        }

        internal static System.Drawing.Bitmap Media_Controls_End_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Media_Controls_End_icon");
            }
        }

        internal static System.Drawing.Bitmap Media_Controls_Play_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Media_Controls_Play_icon");
            }
        }

        internal static System.Drawing.Bitmap Media_Controls_Record_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Media_Controls_Record_icon");
            }
        }

        internal static System.Drawing.Bitmap Media_Controls_Skip_To_Start_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Media_Controls_Skip_To_Start_icon");
            }
        }

        internal static System.Drawing.Bitmap Media_Controls_Stop_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Media_Controls_Stop_icon");
            }
        }

        internal static System.Drawing.Bitmap Programming_Save_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Programming_Save_icon");
            }
        }

        internal static System.Drawing.Bitmap RAM_load
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("RAM_load");
            }
        }

        internal static System.Drawing.Bitmap RAM_save
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("RAM_save");
            }
        }

        internal static System.Drawing.Bitmap Very_Basic_Broken_Link_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Very_Basic_Broken_Link_icon");
            }
        }

        internal static System.Drawing.Bitmap Very_Basic_Link_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Very_Basic_Link_icon");
            }
        }

        internal static System.Drawing.Bitmap Very_Basic_Lock_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Very_Basic_Lock_icon");
            }
        }

        internal static System.Drawing.Bitmap Very_Basic_Opened_Folder_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Very_Basic_Opened_Folder_icon");
            }
        }

        internal static System.Drawing.Bitmap Very_Basic_Settings_icon
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Very_Basic_Settings_icon");
            }
        }

        internal static System.Drawing.Bitmap alleTix_logo_RGB
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("alleTix_logo_RGB");
            }
        }

        internal static System.Drawing.Bitmap button_toggle_temperature
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("button_toggle_temperature");
            }
        }

        internal static System.Drawing.Bitmap chart_line_edit
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("chart_line_edit");
            }
        }

        internal static System.Drawing.Bitmap cog
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("cog");
            }
        }

        internal static System.Drawing.Bitmap egg
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("egg");
            }
        }

        internal static System.Drawing.Icon X_icon_2
        {
            get
            {
                return (System.Drawing.Icon)ResourceManager.GetObject("X_icon_2");
            }
        }
    }
}
