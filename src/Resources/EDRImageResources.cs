/*
 * Supplies WPF image sources for the application's icons and pictures, loaded from this assembly's
 * Images resource folder through pack URIs. Every image property hands a path relative to that
 * folder to GetImageSource, which builds the URI, loads the image once and caches it in a
 * dictionary keyed by that path, storing null if the load throws. The static constructor creates
 * both dictionaries and then fills a second map from property names to images by reading a fixed
 * set of the properties, so those images load during type initialization and can be fetched by
 * name through GetResouceImageByPropertyName. GetImageSourceFromBitmap separately converts a
 * System.Drawing bitmap into a WPF source through a GDI handle that it frees afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BelneLia.EDR.Resources;

public static class EDRImageResources
{
    /// <summary>
    /// Cache keyed by the path relative to the Images folder, exactly as passed to GetImageSource,
    /// subfolder and extension included; a null value means loading that path threw, and entries
    /// are never removed or replaced.
    /// </summary>
    private static readonly Dictionary<string, ImageSource> _imageSources;
    /// <summary>
    /// Maps property names, as produced by nameof in InitAppImage, to the images those properties
    /// returned during type initialization; the dictionary uses the default comparer, so lookups
    /// are ordinal and case-sensitive.
    /// </summary>
    private static readonly Dictionary<string, ImageSource> _PropImageSourceMap;

    /// <summary>
    /// Each path property passes its path to GetImageSource, so the first read loads and caches the
    /// image and later reads return the same instance, or null if the first load failed. Properties
    /// not listed in InitAppImage, such as this one, load on first read rather than during type
    /// initialization.
    /// </summary>
    public static ImageSource Stop32
    {
        get
        {
            return EDRImageResources.GetImageSource("Stop-32.ico");
        }
    }

    public static ImageSource RunStatus32
    {
        get
        {
            return EDRImageResources.GetImageSource("RunStatus32.ico");
        }
    }

    public static ImageSource SetConstruction32
    {
        get
        {
            return EDRImageResources.GetImageSource("set_construction_32x32.png");
        }
    }

    public static ImageSource SetConstruction16
    {
        get
        {
            return EDRImageResources.GetImageSource("set_construction_16x16.png");
        }
    }

    public static ImageSource CheckPerformance
    {
        get
        {
            return EDRImageResources.GetImageSource("Check_Performance.png");
        }
    }

    public static ImageSource ReviewPerformanceProfiles
    {
        get
        {
            return EDRImageResources.GetImageSource("Review_Performance_Profiles.png");
        }
    }

    public static ImageSource ReviewSpecSheet
    {
        get
        {
            return EDRImageResources.GetImageSource("Review_Spec_Sheet.png");
        }
    }

    public static ImageSource SetProperties
    {
        get
        {
            return EDRImageResources.GetImageSource("Set_Properties.png");
        }
    }

    public static ImageSource SetGeometry32
    {
        get
        {
            return EDRImageResources.GetImageSource("set_geometry_32x32.png");
        }
    }

    public static ImageSource SetProcessData32
    {
        get
        {
            return EDRImageResources.GetImageSource("set_process_data_32x32.png");
        }
    }

    public static ImageSource VerifyGeometry
    {
        get
        {
            return EDRImageResources.GetImageSource("Verify_Geometry.png");
        }
    }

    public static ImageSource UpdateGeometry
    {
        get
        {
            return EDRImageResources.GetImageSource("update_geometry.png");
        }
    }

    /// <summary>
    /// The dictionaries must be created before InitAppImage runs, because reading each property
    /// there calls GetImageSource, which reads _imageSources; reversing the order would throw
    /// inside the type initializer, and every later use of the class would then fail with a
    /// TypeInitializationException.
    /// </summary>
    static EDRImageResources()
    {
        EDRImageResources._imageSources = new Dictionary<string, ImageSource>();
        EDRImageResources._PropImageSourceMap = new Dictionary<string, ImageSource>();
        EDRImageResources.InitAppImage();
    }

    /// <summary>
    /// Returns the image registered under a property name in InitAppImage, for example "Acol_16",
    /// or null when the name is not registered or when that image failed to load, so a caller
    /// cannot tell those two cases apart. A null name makes ContainsKey throw
    /// ArgumentNullException.
    /// </summary>
    public static ImageSource GetResouceImageByPropertyName(string imagePropertyName)
    {
        if (EDRImageResources._PropImageSourceMap.ContainsKey(imagePropertyName))
            return EDRImageResources._PropImageSourceMap[imagePropertyName];
        return null;
    }

    /// <summary>
    /// The HBITMAP from GetHbitmap is a GDI handle that the caller owns; it is deleted once WPF
    /// has copied it into the returned source. Passing IntPtr.Zero as the palette uses the bitmap's
    /// own colours, and Int32Rect.Empty copies the whole source before it is scaled to width by
    /// height.
    /// </summary>
    public static ImageSource GetImageSourceFromBitmap(
        System.Drawing.Bitmap bmp,
        int width,
        int height)
    {
        IntPtr hBitmap = bmp.GetHbitmap();
        try
        {
            return Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromWidthAndHeight(width, height));
        }
        finally
        {
            // Running in finally releases the GDI handle even when the conversion throws; without
            // it each such call would leave one GDI object allocated.
            EDRImageResources.DeleteObject(hBitmap);
        }
    }

    /// <summary>
    /// Frees a GDI object handle such as the HBITMAP that GetHbitmap returns, and returns false
    /// when the handle is not valid.
    /// </summary>
    [DllImport("gdi32.dll")]
    private static extern bool DeleteObject(IntPtr hObject);

    /// <summary>
    /// Loads each distinct path at most once. Repeated calls with the same path return the
    /// identical cached instance, or the cached null, without touching the resource again.
    /// </summary>
    private static ImageSource GetImageSource(string imageFileName)
    {
        // Because of this check a path is added at most once, so neither Add below can meet an
        // existing key.
        if (!EDRImageResources._imageSources.ContainsKey(imageFileName))
        {
            // The URI is the application pack prefix, this assembly's full name,
            // ";component/Images/" and the path; for "Stop-32.ico" it ends in
            // ";component/Images/Stop-32.ico", and for "App/Aple.ico" the subfolder carries into
            // the URI as "Images/App/Aple.ico".
            StringBuilder sb = new StringBuilder();
            sb.Append("pack://application:,,,/");
            sb.Append(typeof(EDRImageResources).Assembly.FullName);
            sb.Append(";component/Images/");
            sb.Append(imageFileName);
            try
            {
                EDRImageResources._imageSources.Add(imageFileName, 
                    new BitmapImage(new Uri(sb.ToString(), UriKind.RelativeOrAbsolute)));
            }
            catch (Exception)
            {
                // Storing null instead of rethrowing turns a missing or unreadable image into a
                // null property value, and the path is not retried on later calls.
                EDRImageResources._imageSources.Add(imageFileName, null);
            }
        }
        // The key is present here in both cases, because one of the two Add calls ran whenever it
        // was missing.
        return EDRImageResources._imageSources[imageFileName];
    }

    /// <summary>
    /// Reads each listed property once and records its result under the property's own name, which
    /// loads all these images during type initialization. A name added twice would make Add throw
    /// inside the static constructor; each name here appears once. ResearchNetwork and HTFSNet_16
    /// both read App/HTFSNet-16.ico, so the second read hits the cache and both keys hold the same
    /// instance.
    /// </summary>
    private static void InitAppImage()
    {
        EDRImageResources._PropImageSourceMap.Add(nameof(Acol_16), Acol_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(aeicon), aeicon);
        EDRImageResources._PropImageSourceMap.Add(nameof(Aple), Aple);
        EDRImageResources._PropImageSourceMap.Add(nameof(Aple_16), Aple_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(ENSEA), ENSEA);
        EDRImageResources._PropImageSourceMap.Add(nameof(ENSEA_16), ENSEA_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(Fire), Fire);
        EDRImageResources._PropImageSourceMap.Add(nameof(FiredHeater_16), FiredHeater_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(HTFSNet), HTFSNet);
        EDRImageResources._PropImageSourceMap.Add(nameof(ResearchNetwork), ResearchNetwork);
        EDRImageResources._PropImageSourceMap.Add(nameof(HTFSNet_16), HTFSNet_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(PlateFin), PlateFin);
        EDRImageResources._PropImageSourceMap.Add(nameof(PlateFinHeatExchanger_16), PlateFinHeatExchanger_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(Props), Props);
        EDRImageResources._PropImageSourceMap.Add(nameof(Props_16), Props_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(QCHEX), QCHEX);
        EDRImageResources._PropImageSourceMap.Add(nameof(QCHEX_16), QCHEX_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(Tasc), Tasc);
        EDRImageResources._PropImageSourceMap.Add(nameof(Tasc_16), Tasc_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(Teams), Teams);
        EDRImageResources._PropImageSourceMap.Add(nameof(Teams_16), Teams_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(Teamsc), Teamsc);
        EDRImageResources._PropImageSourceMap.Add(nameof(Teamsc_16), Teamsc_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(Acol_32), Acol_32);
        EDRImageResources._PropImageSourceMap.Add(nameof(Aple_32), Aple_32);
        EDRImageResources._PropImageSourceMap.Add(nameof(FiredHeater_32), FiredHeater_32);
        EDRImageResources._PropImageSourceMap.Add(nameof(HTFSNet_32), HTFSNet_32);
        EDRImageResources._PropImageSourceMap.Add(nameof(OtherApplications_32), OtherApplications_32);
        EDRImageResources._PropImageSourceMap.Add(nameof(OtherApplications_16), OtherApplications_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(PlateFinHeatExchanger_32), PlateFinHeatExchanger_32);
        EDRImageResources._PropImageSourceMap.Add(nameof(CoilWoundHeatExchanger_32), CoilWoundHeatExchanger_32);
        EDRImageResources._PropImageSourceMap.Add(nameof(CoilWoundHeatExchanger_16), CoilWoundHeatExchanger_16);
        EDRImageResources._PropImageSourceMap.Add(nameof(Props_32), Props_32);
        EDRImageResources._PropImageSourceMap.Add(nameof(Tasc_32), Tasc_32);
        EDRImageResources._PropImageSourceMap.Add(nameof(Teams_32), Teams_32);
        EDRImageResources._PropImageSourceMap.Add(nameof(Teamsc_32), Teamsc_32);
    }

    /// <summary>
    /// Paths from here point into the App and Apps subfolders; because the subfolder is part of the
    /// cache key, App/X and Apps/X would be cached as separate entries.
    /// </summary>
    public static ImageSource Acol_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Acol-16.ico");
        }
    }

    public static ImageSource aeicon
    {
        get
        {
            return EDRImageResources.GetImageSource("App/aeicon.ico");
        }
    }

    public static ImageSource Aple
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Aple.ico");
        }
    }

    public static ImageSource Aple_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Aple-16.ico");
        }
    }

    /// <summary>
    /// Uses the same path as CoilWoundHeatExchanger_16, so it shares that cache entry, and its
    /// image is already loaded once the type is initialized even though this property is not itself
    /// listed in InitAppImage.
    /// </summary>
    public static ImageSource CoilWound_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/CoilWound-16.ico");
        }
    }

    public static ImageSource ENSEA
    {
        get
        {
            return EDRImageResources.GetImageSource("App/ENSEA.ico");
        }
    }

    public static ImageSource ENSEA_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/ENSEA-16.ico");
        }
    }

    /// <summary>
    /// ENSEA_32 is not registered in the name map, so GetResouceImageByPropertyName("ENSEA_32")
    /// returns null, while this property returns whatever GetImageSource loaded.
    /// </summary>
    public static ImageSource ENSEA_32
    {
        get
        {
            return EDRImageResources.GetImageSource("App/ENSEA-32.ico");
        }
    }

    public static ImageSource Fire
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Fire.ico");
        }
    }

    public static ImageSource FiredHeater_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/FiredHeater-16.ico");
        }
    }

    public static ImageSource HTFSNet
    {
        get
        {
            return EDRImageResources.GetImageSource("App/HTFSNet.ico");
        }
    }

    /// <summary>
    /// Reads the same file as HTFSNet_16, so both properties return one shared instance; changing
    /// either path would split them into separate cache entries.
    /// </summary>
    public static ImageSource ResearchNetwork
    {
        get
        {
            return EDRImageResources.GetImageSource("App/HTFSNet-16.ico");
        }
    }

    public static ImageSource HTFSNet_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/HTFSNet-16.ico");
        }
    }

    /// <summary>
    /// metals and Metals_32 name different files and neither is registered in the name map, so each
    /// loads only on its first read.
    /// </summary>
    public static ImageSource metals
    {
        get
        {
            return EDRImageResources.GetImageSource("App/metals.ico");
        }
    }

    public static ImageSource Metals_32
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Metals-32.ico");
        }
    }

    /// <summary>
    /// The extension is part of the cache key, so this PNG and an ICO of the same base name would
    /// be cached separately.
    /// </summary>
    public static ImageSource PlateFin
    {
        get
        {
            return EDRImageResources.GetImageSource("App/PlateFin.png");
        }
    }

    public static ImageSource PlateFinHeatExchanger_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/PlateFinHeatExchanger-16.ico");
        }
    }

    public static ImageSource Props
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Props.ico");
        }
    }

    public static ImageSource Props_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Props-16.ico");
        }
    }

    public static ImageSource Props_32
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Props-32.ico");
        }
    }

    public static ImageSource QCHEX
    {
        get
        {
            return EDRImageResources.GetImageSource("App/QCHEX.ico");
        }
    }

    public static ImageSource QCHEX_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/QCHEX-16.ico");
        }
    }

    /// <summary>
    /// Not registered in the name map, unlike QCHEX and QCHEX_16, so it loads on first read and is
    /// not found by name lookup.
    /// </summary>
    public static ImageSource QCHEX_32
    {
        get
        {
            return EDRImageResources.GetImageSource("App/QCHEX-32.ico");
        }
    }

    public static ImageSource Tasc
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Tasc.ico");
        }
    }

    public static ImageSource Tasc_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Tasc-16.ico");
        }
    }

    public static ImageSource Teams
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Teams.ico");
        }
    }

    public static ImageSource Teams_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Teams-16.ico");
        }
    }

    public static ImageSource Teamsc
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Teamsc.ico");
        }
    }

    public static ImageSource Teamsc_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/Teamsc-16.ico");
        }
    }

    public static ImageSource Acol_32
    {
        get
        {
            return EDRImageResources.GetImageSource("Apps/Acol-32.ico");
        }
    }

    public static ImageSource Aple_32
    {
        get
        {
            return EDRImageResources.GetImageSource("Apps/Aple-32.ico");
        }
    }

    public static ImageSource FiredHeater_32
    {
        get
        {
            return EDRImageResources.GetImageSource("Apps/FiredHeater-32.ico");
        }
    }

    public static ImageSource HTFSNet_32
    {
        get
        {
            return EDRImageResources.GetImageSource("Apps/HTFSNet-32.ico");
        }
    }

    public static ImageSource OtherApplications_32
    {
        get
        {
            return EDRImageResources.GetImageSource("Apps/OtherApplications-32.ico");
        }
    }

    public static ImageSource OtherApplications_16
    {
        get
        {
            return EDRImageResources.GetImageSource("Apps/OtherApplications-16.ico");
        }
    }

    public static ImageSource PlateFinHeatExchanger_32
    {
        get
        {
            return EDRImageResources.GetImageSource("Apps/PlateFinHeatExchanger-32.ico");
        }
    }

    public static ImageSource CoilWoundHeatExchanger_32
    {
        get
        {
            return EDRImageResources.GetImageSource("Apps/CoilWound-32.ico");
        }
    }

    /// <summary>
    /// Because CoilWound_16 uses this same path, whichever is read first loads the image; during
    /// type initialization that is this property, through InitAppImage.
    /// </summary>
    public static ImageSource CoilWoundHeatExchanger_16
    {
        get
        {
            return EDRImageResources.GetImageSource("App/CoilWound-16.ico");
        }
    }

    public static ImageSource Tasc_32
    {
        get
        {
            return EDRImageResources.GetImageSource("Apps/Tasc-32.ico");
        }
    }

    public static ImageSource Teams_32
    {
        get
        {
            return EDRImageResources.GetImageSource("Apps/Teams-32.ico");
        }
    }

    public static ImageSource Teamsc_32
    {
        get
        {
            return EDRImageResources.GetImageSource("Apps/Teamsc-32.ico");
        }
    }

    /// <summary>
    /// Paths from here point into the Navigation, Navigator and StartPage subfolders; none of these
    /// properties is in the name map, so each image loads on its first read.
    /// </summary>
    public static ImageSource Back_16
    {
        get
        {
            return EDRImageResources.GetImageSource("Navigation/Back-16.ico");
        }
    }

    public static ImageSource Forward_16
    {
        get
        {
            return EDRImageResources.GetImageSource("Navigation/Forward-16.ico");
        }
    }

    /// <summary>
    /// Navigator and Navigation are different subfolders, so their paths produce different pack
    /// URIs and different cache keys.
    /// </summary>
    public static ImageSource Excel16
    {
        get
        {
            return EDRImageResources.GetImageSource("Navigator/Excel-16.png");
        }
    }

    public static ImageSource FolderClosed
    {
        get
        {
            return EDRImageResources.GetImageSource("Navigator/FolderClosed.png");
        }
    }

    public static ImageSource FolderClosedIncomplete
    {
        get
        {
            return EDRImageResources.GetImageSource("Navigator/FolderClosedIncomplete.png");
        }
    }

    public static ImageSource FolderLogo
    {
        get
        {
            return EDRImageResources.GetImageSource("Navigator/FolderLogo.png");
        }
    }

    public static ImageSource FolderOpen
    {
        get
        {
            return EDRImageResources.GetImageSource("Navigator/FolderOpen.png");
        }
    }

    public static ImageSource FormNode
    {
        get
        {
            return EDRImageResources.GetImageSource("Navigator/FormNode.png");
        }
    }

    public static ImageSource FormNodeIncomplete
    {
        get
        {
            return EDRImageResources.GetImageSource("Navigator/FormNodeIncomplete.png");
        }
    }

    public static ImageSource FormNodeNoCompleteness
    {
        get
        {
            return EDRImageResources.GetImageSource("Navigator/FormNodeNoCompleteness.png");
        }
    }

    public static ImageSource Incomplete16
    {
        get
        {
            return EDRImageResources.GetImageSource("Navigator/Incomplete-16.ico");
        }
    }

    /// <summary>
    /// Training32 and Training read different files, Training-32.png and a StartPage ICO, so they
    /// hold separate cache entries.
    /// </summary>
    public static ImageSource Training32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/Training-32.png");
        }
    }

    public static ImageSource Community32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/Community-32.ico");
        }
    }

    public static ImageSource aspenONEHomepage32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/aspenONEHomepage-32.ico");
        }
    }

    public static ImageSource Models32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/Models32.ico");
        }
    }

    public static ImageSource NewsGlobal32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/NewsGlobal-32.ico");
        }
    }

    public static ImageSource AspenONEExchange32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/AspenONEExchange-32.ico");
        }
    }

    public static ImageSource WhatsNew32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/WhatsNew32.ico");
        }
    }

    public static ImageSource RibbonMapping32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/RibbonMapping32.ico");
        }
    }

    public static ImageSource Examples32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/Examples32.ico");
        }
    }

    /// <summary>
    /// The file name differs from the property name; callers use the property, so pointing it at
    /// another file only needs this path string changed.
    /// </summary>
    public static ImageSource ACESearchButton
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/Magnify32x32-2.ico");
        }
    }

    public static ImageSource Discuss
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/GetStartedAskCommunityDiscussA1V832.ico");
        }
    }

    public static ImageSource CustomerSupport32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/CustomerSupport32.ico");
        }
    }

    public static ImageSource Chat
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/GetStartedAskExpertsLiveChat32.ico");
        }
    }

    public static ImageSource Envelope
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/GetStartedAskExpertsSendToSupport32.ico");
        }
    }

    public static ImageSource Training
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/GetStartedViewHomePagesTraining32.ico");
        }
    }

    public static ImageSource OnlineDocumentation32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/OnlineDocumentation32.ico");
        }
    }

    public static ImageSource Troubleshoot32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/Troubleshoot32.ico");
        }
    }

    /// <summary>
    /// Like the other StartPage icons, this returns null rather than throwing when the resource
    /// cannot be loaded, so callers binding it must allow a null image.
    /// </summary>
    public static ImageSource ViewUpdateReadMe32
    {
        get
        {
            return EDRImageResources.GetImageSource("StartPage/ViewUpdateReadMe32.ico");
        }
    }
}
