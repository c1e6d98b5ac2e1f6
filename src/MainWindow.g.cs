#pragma warning disable 1591

namespace Multiverse_Launcher {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : MahApps.Metro.Controls.MetroWindow, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        
        #line 219 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Shapes.Rectangle GradientBackgroundRect;
        
        #line default
        #line hidden
        
        
        #line 222 "..\..\..\src\MainWindow.xaml"
        internal MahApps.Metro.Controls.MetroAnimatedTabControl MainTab;
        
        #line default
        #line hidden
        
        
        #line 243 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image LauncherBackgroundImage;
        
        #line default
        #line hidden
        
        
        #line 346 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Shapes.Rectangle rectLibraryList;
        
        #line default
        #line hidden
        
        
        #line 354 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ListView LibraryList;
        
        #line default
        #line hidden
        
        
        #line 381 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Shapes.Rectangle rectPlay;
        
        #line default
        #line hidden
        
        
        #line 394 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CITitle;
        
        #line default
        #line hidden
        
        
        #line 431 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Expander StoryOverview;
        
        #line default
        #line hidden
        
        
        #line 437 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CIStory;
        
        #line default
        #line hidden
        
        
        #line 450 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Expander PlayOverview;
        
        #line default
        #line hidden
        
        
        #line 466 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Label CILastPlayed;
        
        #line default
        #line hidden
        
        
        #line 471 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Label CITimePlayed;
        
        #line default
        #line hidden
        
        
        #line 476 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Label CICredits;
        
        #line default
        #line hidden
        
        
        #line 487 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Label CIReleaseDate;
        
        #line default
        #line hidden
        
        
        #line 492 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Label CIPacker;
        
        #line default
        #line hidden
        
        
        #line 499 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Label CIVersion;
        
        #line default
        #line hidden
        
        
        #line 504 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.RatingBar CIDifficulty;
        
        #line default
        #line hidden
        
        
        #line 510 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock DebugText;
        
        #line default
        #line hidden
        
        
        #line 553 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button btnPlay;
        
        #line default
        #line hidden
        
        
        #line 559 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button btnPlayUninstall;
        
        #line default
        #line hidden
        
        
        #line 567 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button btnPlayWatchYoutube;
        
        #line default
        #line hidden
        
        
        #line 668 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox tooltips;
        
        #line default
        #line hidden
        
        
        #line 678 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox rotation;
        
        #line default
        #line hidden
        
        
        #line 688 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox flip_rotation;
        
        #line default
        #line hidden
        
        
        #line 698 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox stay_selected;
        
        #line default
        #line hidden
        
        
        #line 708 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox autocast_spell;
        
        #line default
        #line hidden
        
        
        #line 726 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox TribeIndex;
        
        #line default
        #line hidden
        
        
        #line 743 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox hotkey;
        
        #line default
        #line hidden
        
        
        #line 747 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBox arguments;
        
        #line default
        #line hidden
        
        
        #line 764 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox develop_mode;
        
        #line default
        #line hidden
        
        
        #line 774 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox input_type;
        
        #line default
        #line hidden
        
        
        #line 818 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox screen_resolution;
        
        #line default
        #line hidden
        
        
        #line 823 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _640x480;
        
        #line default
        #line hidden
        
        
        #line 828 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _720x480;
        
        #line default
        #line hidden
        
        
        #line 833 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _720x576;
        
        #line default
        #line hidden
        
        
        #line 838 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _800x600;
        
        #line default
        #line hidden
        
        
        #line 843 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1024x768;
        
        #line default
        #line hidden
        
        
        #line 848 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1152x864;
        
        #line default
        #line hidden
        
        
        #line 853 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1280x720;
        
        #line default
        #line hidden
        
        
        #line 858 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1280x768;
        
        #line default
        #line hidden
        
        
        #line 863 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1280x800;
        
        #line default
        #line hidden
        
        
        #line 868 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1280x960;
        
        #line default
        #line hidden
        
        
        #line 873 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1280x1024;
        
        #line default
        #line hidden
        
        
        #line 878 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1360x768;
        
        #line default
        #line hidden
        
        
        #line 883 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1366x768;
        
        #line default
        #line hidden
        
        
        #line 888 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1440x900;
        
        #line default
        #line hidden
        
        
        #line 893 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1600x900;
        
        #line default
        #line hidden
        
        
        #line 898 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1600x1024;
        
        #line default
        #line hidden
        
        
        #line 903 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1600x1200;
        
        #line default
        #line hidden
        
        
        #line 908 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1680x1050;
        
        #line default
        #line hidden
        
        
        #line 913 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _1920x1080;
        
        #line default
        #line hidden
        
        
        #line 918 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBoxItem _3840x2160;
        
        #line default
        #line hidden
        
        
        #line 1041 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox sky;
        
        #line default
        #line hidden
        
        
        #line 1058 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox footsteps;
        
        #line default
        #line hidden
        
        
        #line 1071 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox landscape_details;
        
        #line default
        #line hidden
        
        
        #line 1098 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox fullscreen;
        
        #line default
        #line hidden
        
        
        #line 1128 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox sound;
        
        #line default
        #line hidden
        
        
        #line 1140 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox music;
        
        #line default
        #line hidden
        
        
        #line 1152 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox sound_quality;
        
        #line default
        #line hidden
        
        
        #line 1165 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Slider sound_volume;
        
        #line default
        #line hidden
        
        
        #line 1180 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Slider music_volume;
        
        #line default
        #line hidden
        
        
        #line 1195 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox player_sounds;
        
        #line default
        #line hidden
        
        
        #line 1205 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox AI_sounds;
        
        #line default
        #line hidden
        
        
        #line 1225 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox windowed;
        
        #line default
        #line hidden
        
        
        #line 1230 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox maintas;
        
        #line default
        #line hidden
        
        
        #line 1245 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox vsync;
        
        #line default
        #line hidden
        
        
        #line 1250 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox renderer;
        
        #line default
        #line hidden
        
        
        #line 1265 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox show_console;
        
        #line default
        #line hidden
        
        
        #line 1285 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox difficulty_selector;
        
        #line default
        #line hidden
        
        #line 1367 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard0;
        
        #line default
        #line hidden
        
        
        #line 1391 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg0;
        
        #line default
        #line hidden
        
        
        #line 1401 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn0;
        
        #line default
        #line hidden
        
        
        #line 1410 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle0;
        
        #line default
        #line hidden
        
        
        #line 1414 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription0;
        
        #line default
        #line hidden
        
        
        #line 1469 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard1;
        
        #line default
        #line hidden
        
        
        #line 1493 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg1;
        
        #line default
        #line hidden
        
        
        #line 1503 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn1;
        
        #line default
        #line hidden
        
        
        #line 1512 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle1;
        
        #line default
        #line hidden
        
        
        #line 1516 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription1;
        
        #line default
        #line hidden
        
        
        #line 1571 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard2;
        
        #line default
        #line hidden
        
        
        #line 1595 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg2;
        
        #line default
        #line hidden
        
        
        #line 1605 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn2;
        
        #line default
        #line hidden
        
        
        #line 1614 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle2;
        
        #line default
        #line hidden
        
        
        #line 1618 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription2;
        
        #line default
        #line hidden
        
        
        #line 1673 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard3;
        
        #line default
        #line hidden
        
        
        #line 1697 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg3;
        
        #line default
        #line hidden
        
        
        #line 1707 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn3;
        
        #line default
        #line hidden
        
        
        #line 1716 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle3;
        
        #line default
        #line hidden
        
        
        #line 1720 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription3;
        
        #line default
        #line hidden
        
        
        #line 1775 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard4;
        
        #line default
        #line hidden
        
        
        #line 1799 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg4;
        
        #line default
        #line hidden
        
        
        #line 1809 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn4;
        
        #line default
        #line hidden
        
        
        #line 1818 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle4;
        
        #line default
        #line hidden
        
        
        #line 1822 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription4;
        
        #line default
        #line hidden
        
        
        #line 1877 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard5;
        
        #line default
        #line hidden
        
        
        #line 1901 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg5;
        
        #line default
        #line hidden
        
        
        #line 1911 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn5;
        
        #line default
        #line hidden
        
        
        #line 1920 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle5;
        
        #line default
        #line hidden
        
        
        #line 1924 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription5;
        
        #line default
        #line hidden
        
        
        #line 1979 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard6;
        
        #line default
        #line hidden
        
        
        #line 2003 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg6;
        
        #line default
        #line hidden
        
        
        #line 2013 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn6;
        
        #line default
        #line hidden
        
        
        #line 2022 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle6;
        
        #line default
        #line hidden
        
        
        #line 2026 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription6;
        
        #line default
        #line hidden
        
        
        #line 2081 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard7;
        
        #line default
        #line hidden
        
        
        #line 2105 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg7;
        
        #line default
        #line hidden
        
        
        #line 2115 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn7;
        
        #line default
        #line hidden
        
        
        #line 2124 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle7;
        
        #line default
        #line hidden
        
        
        #line 2128 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription7;
        
        #line default
        #line hidden
        
        
        #line 2183 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard8;
        
        #line default
        #line hidden
        
        
        #line 2207 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg8;
        
        #line default
        #line hidden
        
        
        #line 2217 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn8;
        
        #line default
        #line hidden
        
        
        #line 2226 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle8;
        
        #line default
        #line hidden
        
        
        #line 2230 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription8;
        
        #line default
        #line hidden
        
        
        #line 2285 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard9;
        
        #line default
        #line hidden
        
        
        #line 2309 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg9;
        
        #line default
        #line hidden
        
        
        #line 2319 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn9;
        
        #line default
        #line hidden
        
        
        #line 2328 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle9;
        
        #line default
        #line hidden
        
        
        #line 2332 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription9;
        
        #line default
        #line hidden
        
        
        #line 2387 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard10;
        
        #line default
        #line hidden
        
        
        #line 2411 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg10;
        
        #line default
        #line hidden
        
        
        #line 2421 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn10;
        
        #line default
        #line hidden
        
        
        #line 2430 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle10;
        
        #line default
        #line hidden
        
        
        #line 2434 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription10;
        
        #line default
        #line hidden
        
        
        #line 2489 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard11;
        
        #line default
        #line hidden
        
        
        #line 2513 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg11;
        
        #line default
        #line hidden
        
        
        #line 2523 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn11;
        
        #line default
        #line hidden
        
        
        #line 2532 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle11;
        
        #line default
        #line hidden
        
        
        #line 2536 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription11;
        
        #line default
        #line hidden
        
        
        #line 2591 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard12;
        
        #line default
        #line hidden
        
        
        #line 2615 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg12;
        
        #line default
        #line hidden
        
        
        #line 2625 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn12;
        
        #line default
        #line hidden
        
        
        #line 2634 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle12;
        
        #line default
        #line hidden
        
        
        #line 2638 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription12;
        
        #line default
        #line hidden
        
        
        #line 2693 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard13;
        
        #line default
        #line hidden
        
        
        #line 2717 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg13;
        
        #line default
        #line hidden
        
        
        #line 2727 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn13;
        
        #line default
        #line hidden
        
        
        #line 2736 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle13;
        
        #line default
        #line hidden
        
        
        #line 2740 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription13;
        
        #line default
        #line hidden
        
        
        #line 2795 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard14;
        
        #line default
        #line hidden
        
        
        #line 2819 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg14;
        
        #line default
        #line hidden
        
        
        #line 2829 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn14;
        
        #line default
        #line hidden
        
        
        #line 2838 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle14;
        
        #line default
        #line hidden
        
        
        #line 2842 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription14;
        
        #line default
        #line hidden
        
        
        #line 2897 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard15;
        
        #line default
        #line hidden
        
        
        #line 2921 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg15;
        
        #line default
        #line hidden
        
        
        #line 2931 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn15;
        
        #line default
        #line hidden
        
        
        #line 2940 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle15;
        
        #line default
        #line hidden
        
        
        #line 2944 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription15;
        
        #line default
        #line hidden
        
        
        #line 2999 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard16;
        
        #line default
        #line hidden
        
        
        #line 3023 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg16;
        
        #line default
        #line hidden
        
        
        #line 3033 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn16;
        
        #line default
        #line hidden
        
        
        #line 3042 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle16;
        
        #line default
        #line hidden
        
        
        #line 3046 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription16;
        
        #line default
        #line hidden
        
        
        #line 3101 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard17;
        
        #line default
        #line hidden
        
        
        #line 3125 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg17;
        
        #line default
        #line hidden
        
        
        #line 3135 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn17;
        
        #line default
        #line hidden
        
        
        #line 3144 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle17;
        
        #line default
        #line hidden
        
        
        #line 3148 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription17;
        
        #line default
        #line hidden
        
        
        #line 3203 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard18;
        
        #line default
        #line hidden
        
        
        #line 3227 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg18;
        
        #line default
        #line hidden
        
        
        #line 3237 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn18;
        
        #line default
        #line hidden
        
        
        #line 3246 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle18;
        
        #line default
        #line hidden
        
        
        #line 3250 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription18;
        
        #line default
        #line hidden
        
        
        #line 3305 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard19;
        
        #line default
        #line hidden
        
        
        #line 3329 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg19;
        
        #line default
        #line hidden
        
        
        #line 3339 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn19;
        
        #line default
        #line hidden
        
        
        #line 3348 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle19;
        
        #line default
        #line hidden
        
        
        #line 3352 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription19;
        
        #line default
        #line hidden
        
        
        #line 3407 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard20;
        
        #line default
        #line hidden
        
        
        #line 3431 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg20;
        
        #line default
        #line hidden
        
        
        #line 3441 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn20;
        
        #line default
        #line hidden
        
        
        #line 3450 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle20;
        
        #line default
        #line hidden
        
        
        #line 3454 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription20;
        
        #line default
        #line hidden
        
        
        #line 3509 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard21;
        
        #line default
        #line hidden
        
        
        #line 3533 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg21;
        
        #line default
        #line hidden
        
        
        #line 3543 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn21;
        
        #line default
        #line hidden
        
        
        #line 3552 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle21;
        
        #line default
        #line hidden
        
        
        #line 3556 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription21;
        
        #line default
        #line hidden
        
        
        #line 3611 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard22;
        
        #line default
        #line hidden
        
        
        #line 3635 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg22;
        
        #line default
        #line hidden
        
        
        #line 3645 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn22;
        
        #line default
        #line hidden
        
        
        #line 3654 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle22;
        
        #line default
        #line hidden
        
        
        #line 3658 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription22;
        
        #line default
        #line hidden
        
        
        #line 3713 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard23;
        
        #line default
        #line hidden
        
        
        #line 3737 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg23;
        
        #line default
        #line hidden
        
        
        #line 3747 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn23;
        
        #line default
        #line hidden
        
        
        #line 3756 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle23;
        
        #line default
        #line hidden
        
        
        #line 3760 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription23;
        
        #line default
        #line hidden
        
        
        #line 3815 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard24;
        
        #line default
        #line hidden
        
        
        #line 3839 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg24;
        
        #line default
        #line hidden
        
        
        #line 3849 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn24;
        
        #line default
        #line hidden
        
        
        #line 3858 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle24;
        
        #line default
        #line hidden
        
        
        #line 3862 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription24;
        
        #line default
        #line hidden
        
        
        #line 3917 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard25;
        
        #line default
        #line hidden
        
        
        #line 3941 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg25;
        
        #line default
        #line hidden
        
        
        #line 3951 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn25;
        
        #line default
        #line hidden
        
        
        #line 3960 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle25;
        
        #line default
        #line hidden
        
        
        #line 3964 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription25;
        
        #line default
        #line hidden
        
        
        #line 4019 "..\..\..\src\MainWindow.xaml"
        internal MaterialDesignThemes.Wpf.Card ModCard26;
        
        #line default
        #line hidden
        
        
        #line 4043 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Image CImg26;
        
        #line default
        #line hidden
        
        
        #line 4053 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.Button CBtn26;
        
        #line default
        #line hidden
        
        
        #line 4062 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CTitle26;
        
        #line default
        #line hidden
        
        
        #line 4066 "..\..\..\src\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CDescription26;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/MultiverseLauncher;component/mainwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\src\MainWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MetroWindow_Closing);
            this.Activated += new System.EventHandler(this.MetroWindow_Activated);
            return;
            case 2:
            
            #line 236 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnVisitHub_Click);
            
            #line default
            #line hidden
            return;
            case 3:
            
            #line 260 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnDiscover_Click);
            
            #line default
            #line hidden
            return;
            case 4:
            
            #line 277 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnInstallPack_Click);
            
            #line default
            #line hidden
            return;
            case 5:
            
            #line 290 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnPlay_Click);
            
            #line default
            #line hidden
            return;
            case 6:
            
            #line 303 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnSettings_Click);
            
            #line default
            #line hidden
            return;
            case 7:
            
            #line 316 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnModsManager_Click);
            
            #line default
            #line hidden
            return;
            case 8:
            
            #line 329 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnLauncher_Click);
            
            #line default
            #line hidden
            return;
            case 9:
            
            #line 342 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnAbout_Click);
            
            #line default
            #line hidden
            return;
            case 10:
            this.GradientBackgroundRect = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 11:
            this.MainTab = ((MahApps.Metro.Controls.MetroAnimatedTabControl)(target));
            
            #line 227 "..\..\..\src\MainWindow.xaml"
            this.MainTab.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnTabChange);
            
            #line default
            #line hidden
            return;
            case 12:
            this.LauncherBackgroundImage = ((System.Windows.Controls.Image)(target));
            return;
            case 13:
            this.rectLibraryList = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 14:
            this.LibraryList = ((System.Windows.Controls.ListView)(target));
            
            #line 354 "..\..\..\src\MainWindow.xaml"
            this.LibraryList.MouseEnter += new System.Windows.Input.MouseEventHandler(this.LibraryFadeIn);
            
            #line default
            #line hidden
            
            #line 355 "..\..\..\src\MainWindow.xaml"
            this.LibraryList.MouseLeave += new System.Windows.Input.MouseEventHandler(this.LibraryFadeOut);
            
            #line default
            #line hidden
            
            #line 357 "..\..\..\src\MainWindow.xaml"
            this.LibraryList.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.LibraryList_SelectionChanged);
            
            #line default
            #line hidden
            
            #line 362 "..\..\..\src\MainWindow.xaml"
            this.LibraryList.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.LibraryList_PreviewMouseDown);
            
            #line default
            #line hidden
            return;
            case 17:
            this.rectPlay = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 18:
            this.CITitle = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 19:
            this.StoryOverview = ((System.Windows.Controls.Expander)(target));
            return;
            case 20:
            this.CIStory = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 21:
            this.PlayOverview = ((System.Windows.Controls.Expander)(target));
            return;
            case 22:
            this.CILastPlayed = ((System.Windows.Controls.Label)(target));
            return;
            case 23:
            this.CITimePlayed = ((System.Windows.Controls.Label)(target));
            return;
            case 24:
            this.CICredits = ((System.Windows.Controls.Label)(target));
            return;
            case 25:
            this.CIReleaseDate = ((System.Windows.Controls.Label)(target));
            return;
            case 26:
            this.CIPacker = ((System.Windows.Controls.Label)(target));
            return;
            case 27:
            this.CIVersion = ((System.Windows.Controls.Label)(target));
            return;
            case 28:
            this.CIDifficulty = ((MaterialDesignThemes.Wpf.RatingBar)(target));
            return;
            case 29:
            this.DebugText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 30:
            this.btnPlay = ((System.Windows.Controls.Button)(target));
            
            #line 553 "..\..\..\src\MainWindow.xaml"
            this.btnPlay.Click += new System.Windows.RoutedEventHandler(this.BtnPlayGame_Click);
            
            #line default
            #line hidden
            return;
            case 31:
            this.btnPlayUninstall = ((System.Windows.Controls.Button)(target));
            
            #line 559 "..\..\..\src\MainWindow.xaml"
            this.btnPlayUninstall.Click += new System.Windows.RoutedEventHandler(this.BtnPlayUninstall_Click);
            
            #line default
            #line hidden
            return;
            case 32:
            this.btnPlayWatchYoutube = ((System.Windows.Controls.Button)(target));
            
            #line 567 "..\..\..\src\MainWindow.xaml"
            this.btnPlayWatchYoutube.Click += new System.Windows.RoutedEventHandler(this.BtnPlayWatchYoutube_Click);
            
            #line default
            #line hidden
            return;
            case 33:
            this.tooltips = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 34:
            this.rotation = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 35:
            this.flip_rotation = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 36:
            this.stay_selected = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 37:
            this.autocast_spell = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 38:
            this.TribeIndex = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 39:
            this.hotkey = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 40:
            this.arguments = ((System.Windows.Controls.TextBox)(target));
            return;
            case 41:
            this.develop_mode = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 42:
            this.input_type = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 43:
            this.screen_resolution = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 44:
            this._640x480 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 45:
            this._720x480 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 46:
            this._720x576 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 47:
            this._800x600 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 48:
            this._1024x768 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 49:
            this._1152x864 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 50:
            this._1280x720 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 51:
            this._1280x768 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 52:
            this._1280x800 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 53:
            this._1280x960 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 54:
            this._1280x1024 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 55:
            this._1360x768 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 56:
            this._1366x768 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 57:
            this._1440x900 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 58:
            this._1600x900 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 59:
            this._1600x1024 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 60:
            this._1600x1200 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 61:
            this._1680x1050 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 62:
            this._1920x1080 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 63:
            this._3840x2160 = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 64:
            this.sky = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 65:
            this.footsteps = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 66:
            this.landscape_details = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 67:
            this.fullscreen = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 68:
            this.sound = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 69:
            this.music = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 70:
            this.sound_quality = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 71:
            this.sound_volume = ((System.Windows.Controls.Slider)(target));
            return;
            case 72:
            this.music_volume = ((System.Windows.Controls.Slider)(target));
            return;
            case 73:
            this.player_sounds = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 74:
            this.AI_sounds = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 75:
            this.windowed = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 76:
            this.maintas = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 77:
            this.vsync = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 78:
            this.renderer = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 79:
            this.show_console = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 80:
            this.difficulty_selector = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 81:
            
            #line 1355 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.InstallBtnClicked);
            
            #line default
            #line hidden
            return;
            case 82:
            
            #line 1363 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BrowseMods_Click);
            
            #line default
            #line hidden
            return;
            case 83:
            this.ModCard0 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 84:
            this.CImg0 = ((System.Windows.Controls.Image)(target));
            return;
            case 85:
            this.CBtn0 = ((System.Windows.Controls.Button)(target));
            
            #line 1401 "..\..\..\src\MainWindow.xaml"
            this.CBtn0.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 86:
            this.CTitle0 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 87:
            this.CDescription0 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 88:
            this.ModCard1 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 89:
            this.CImg1 = ((System.Windows.Controls.Image)(target));
            return;
            case 90:
            this.CBtn1 = ((System.Windows.Controls.Button)(target));
            
            #line 1503 "..\..\..\src\MainWindow.xaml"
            this.CBtn1.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 91:
            this.CTitle1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 92:
            this.CDescription1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 93:
            this.ModCard2 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 94:
            this.CImg2 = ((System.Windows.Controls.Image)(target));
            return;
            case 95:
            this.CBtn2 = ((System.Windows.Controls.Button)(target));
            
            #line 1605 "..\..\..\src\MainWindow.xaml"
            this.CBtn2.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 96:
            this.CTitle2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 97:
            this.CDescription2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 98:
            this.ModCard3 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 99:
            this.CImg3 = ((System.Windows.Controls.Image)(target));
            return;
            case 100:
            this.CBtn3 = ((System.Windows.Controls.Button)(target));
            
            #line 1707 "..\..\..\src\MainWindow.xaml"
            this.CBtn3.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 101:
            this.CTitle3 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 102:
            this.CDescription3 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 103:
            this.ModCard4 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 104:
            this.CImg4 = ((System.Windows.Controls.Image)(target));
            return;
            case 105:
            this.CBtn4 = ((System.Windows.Controls.Button)(target));
            
            #line 1809 "..\..\..\src\MainWindow.xaml"
            this.CBtn4.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 106:
            this.CTitle4 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 107:
            this.CDescription4 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 108:
            this.ModCard5 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 109:
            this.CImg5 = ((System.Windows.Controls.Image)(target));
            return;
            case 110:
            this.CBtn5 = ((System.Windows.Controls.Button)(target));
            
            #line 1911 "..\..\..\src\MainWindow.xaml"
            this.CBtn5.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 111:
            this.CTitle5 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 112:
            this.CDescription5 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 113:
            this.ModCard6 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 114:
            this.CImg6 = ((System.Windows.Controls.Image)(target));
            return;
            case 115:
            this.CBtn6 = ((System.Windows.Controls.Button)(target));
            
            #line 2013 "..\..\..\src\MainWindow.xaml"
            this.CBtn6.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 116:
            this.CTitle6 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 117:
            this.CDescription6 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 118:
            this.ModCard7 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 119:
            this.CImg7 = ((System.Windows.Controls.Image)(target));
            return;
            case 120:
            this.CBtn7 = ((System.Windows.Controls.Button)(target));
            
            #line 2115 "..\..\..\src\MainWindow.xaml"
            this.CBtn7.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 121:
            this.CTitle7 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 122:
            this.CDescription7 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 123:
            this.ModCard8 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 124:
            this.CImg8 = ((System.Windows.Controls.Image)(target));
            return;
            case 125:
            this.CBtn8 = ((System.Windows.Controls.Button)(target));
            
            #line 2217 "..\..\..\src\MainWindow.xaml"
            this.CBtn8.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 126:
            this.CTitle8 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 127:
            this.CDescription8 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 128:
            this.ModCard9 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 129:
            this.CImg9 = ((System.Windows.Controls.Image)(target));
            return;
            case 130:
            this.CBtn9 = ((System.Windows.Controls.Button)(target));
            
            #line 2319 "..\..\..\src\MainWindow.xaml"
            this.CBtn9.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 131:
            this.CTitle9 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 132:
            this.CDescription9 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 133:
            this.ModCard10 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 134:
            this.CImg10 = ((System.Windows.Controls.Image)(target));
            return;
            case 135:
            this.CBtn10 = ((System.Windows.Controls.Button)(target));
            
            #line 2421 "..\..\..\src\MainWindow.xaml"
            this.CBtn10.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 136:
            this.CTitle10 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 137:
            this.CDescription10 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 138:
            this.ModCard11 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 139:
            this.CImg11 = ((System.Windows.Controls.Image)(target));
            return;
            case 140:
            this.CBtn11 = ((System.Windows.Controls.Button)(target));
            
            #line 2523 "..\..\..\src\MainWindow.xaml"
            this.CBtn11.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 141:
            this.CTitle11 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 142:
            this.CDescription11 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 143:
            this.ModCard12 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 144:
            this.CImg12 = ((System.Windows.Controls.Image)(target));
            return;
            case 145:
            this.CBtn12 = ((System.Windows.Controls.Button)(target));
            
            #line 2625 "..\..\..\src\MainWindow.xaml"
            this.CBtn12.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 146:
            this.CTitle12 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 147:
            this.CDescription12 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 148:
            this.ModCard13 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 149:
            this.CImg13 = ((System.Windows.Controls.Image)(target));
            return;
            case 150:
            this.CBtn13 = ((System.Windows.Controls.Button)(target));
            
            #line 2727 "..\..\..\src\MainWindow.xaml"
            this.CBtn13.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 151:
            this.CTitle13 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 152:
            this.CDescription13 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 153:
            this.ModCard14 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 154:
            this.CImg14 = ((System.Windows.Controls.Image)(target));
            return;
            case 155:
            this.CBtn14 = ((System.Windows.Controls.Button)(target));
            
            #line 2829 "..\..\..\src\MainWindow.xaml"
            this.CBtn14.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 156:
            this.CTitle14 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 157:
            this.CDescription14 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 158:
            this.ModCard15 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 159:
            this.CImg15 = ((System.Windows.Controls.Image)(target));
            return;
            case 160:
            this.CBtn15 = ((System.Windows.Controls.Button)(target));
            
            #line 2931 "..\..\..\src\MainWindow.xaml"
            this.CBtn15.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 161:
            this.CTitle15 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 162:
            this.CDescription15 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 163:
            this.ModCard16 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 164:
            this.CImg16 = ((System.Windows.Controls.Image)(target));
            return;
            case 165:
            this.CBtn16 = ((System.Windows.Controls.Button)(target));
            
            #line 3033 "..\..\..\src\MainWindow.xaml"
            this.CBtn16.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 166:
            this.CTitle16 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 167:
            this.CDescription16 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 168:
            this.ModCard17 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 169:
            this.CImg17 = ((System.Windows.Controls.Image)(target));
            return;
            case 170:
            this.CBtn17 = ((System.Windows.Controls.Button)(target));
            
            #line 3135 "..\..\..\src\MainWindow.xaml"
            this.CBtn17.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 171:
            this.CTitle17 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 172:
            this.CDescription17 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 173:
            this.ModCard18 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 174:
            this.CImg18 = ((System.Windows.Controls.Image)(target));
            return;
            case 175:
            this.CBtn18 = ((System.Windows.Controls.Button)(target));
            
            #line 3237 "..\..\..\src\MainWindow.xaml"
            this.CBtn18.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 176:
            this.CTitle18 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 177:
            this.CDescription18 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 178:
            this.ModCard19 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 179:
            this.CImg19 = ((System.Windows.Controls.Image)(target));
            return;
            case 180:
            this.CBtn19 = ((System.Windows.Controls.Button)(target));
            
            #line 3339 "..\..\..\src\MainWindow.xaml"
            this.CBtn19.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 181:
            this.CTitle19 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 182:
            this.CDescription19 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 183:
            this.ModCard20 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 184:
            this.CImg20 = ((System.Windows.Controls.Image)(target));
            return;
            case 185:
            this.CBtn20 = ((System.Windows.Controls.Button)(target));
            
            #line 3441 "..\..\..\src\MainWindow.xaml"
            this.CBtn20.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 186:
            this.CTitle20 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 187:
            this.CDescription20 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 188:
            this.ModCard21 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 189:
            this.CImg21 = ((System.Windows.Controls.Image)(target));
            return;
            case 190:
            this.CBtn21 = ((System.Windows.Controls.Button)(target));
            
            #line 3543 "..\..\..\src\MainWindow.xaml"
            this.CBtn21.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 191:
            this.CTitle21 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 192:
            this.CDescription21 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 193:
            this.ModCard22 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 194:
            this.CImg22 = ((System.Windows.Controls.Image)(target));
            return;
            case 195:
            this.CBtn22 = ((System.Windows.Controls.Button)(target));
            
            #line 3645 "..\..\..\src\MainWindow.xaml"
            this.CBtn22.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 196:
            this.CTitle22 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 197:
            this.CDescription22 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 198:
            this.ModCard23 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 199:
            this.CImg23 = ((System.Windows.Controls.Image)(target));
            return;
            case 200:
            this.CBtn23 = ((System.Windows.Controls.Button)(target));
            
            #line 3747 "..\..\..\src\MainWindow.xaml"
            this.CBtn23.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 201:
            this.CTitle23 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 202:
            this.CDescription23 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 203:
            this.ModCard24 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 204:
            this.CImg24 = ((System.Windows.Controls.Image)(target));
            return;
            case 205:
            this.CBtn24 = ((System.Windows.Controls.Button)(target));
            
            #line 3849 "..\..\..\src\MainWindow.xaml"
            this.CBtn24.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 206:
            this.CTitle24 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 207:
            this.CDescription24 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 208:
            this.ModCard25 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 209:
            this.CImg25 = ((System.Windows.Controls.Image)(target));
            return;
            case 210:
            this.CBtn25 = ((System.Windows.Controls.Button)(target));
            
            #line 3951 "..\..\..\src\MainWindow.xaml"
            this.CBtn25.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 211:
            this.CTitle25 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 212:
            this.CDescription25 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 213:
            this.ModCard26 = ((MaterialDesignThemes.Wpf.Card)(target));
            return;
            case 214:
            this.CImg26 = ((System.Windows.Controls.Image)(target));
            return;
            case 215:
            this.CBtn26 = ((System.Windows.Controls.Button)(target));
            
            #line 4053 "..\..\..\src\MainWindow.xaml"
            this.CBtn26.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.ModCogButtonDown);
            
            #line default
            #line hidden
            return;
            case 216:
            this.CTitle26 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 217:
            this.CDescription26 = ((System.Windows.Controls.TextBlock)(target));
            return;
            default:
            this._contentLoaded = true;
            return;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 15:
            
            #line 378 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.LibraryListOpenDirectory_Click);
            
            #line default
            #line hidden
            break;
            case 16:
            
            #line 379 "..\..\..\src\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.LibraryListUninstall_Click);
            
            #line default
            #line hidden
            break;
            }
        }
    }
}

#pragma warning restore 1591
