/*
 * Hosts the WPF application object: it times the startup phases, opens the main window, routes
 * links given on the command line or passed on from a second process, and deals with process-wide
 * failures. StartupApplication builds the App, loads the zoom manager and color theme, queues
 * timing markers on the dispatcher and runs the message loop. Application_Startup then creates the
 * window and stores the ApplicationUiSession that the link handlers, the window lookup and the
 * theme restart prompt all read. The static failure methods log unhandled exceptions, offer a
 * Sentry report through a dialog on an STA thread, and turn an unresolvable known assembly into a
 * one-time broken installation warning. OnExit stops the MCP HTTP host before the base exit runs.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.SystemInformation;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Internals;
using RENVETIX.ElsaTia.Mcp;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Framework.Windows;
using RENVETIX.ElsaTia.UI.Services.DeepLinks;
using Sentry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Shared by the static failure methods and the instance handlers; the null-conditional
        /// calls elsewhere tolerate a null logger.
        /// </summary>
        private static NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Used as an int flag so Interlocked.Exchange can swap it atomically: 0 means no broken
        /// installation has been reported yet, 1 means one has, and it is never reset.
        /// </summary>
        private static int HasReportedBrokenInstallation = 0;

        /// <summary>
        /// Lower-case simple names of assemblies and native libraries the installation ships.
        /// CurrentDomain_AssemblyResolve lower-cases the requested name and looks it up here with
        /// the default, case-sensitive string comparison, so a failing resolve of any listed name
        /// counts as a broken installation; names not listed, such as plugins, are passed over.
        /// </summary>
        private static readonly string[] KnownAssemblies = new[]
        {
            "accessibility",
            "anglesharp",
            "anglesharp.css",
            "aspose.cells",
            "aspose.diagram",
            "aspose.imaging",
            "aspose.pdf",
            "aspose.slides",
            "aspose.words",
            "aspose.words.pdf2word",
            "elsatia-nlp",
            "elsatia",
            "elsatia.resources",
            "autofac",
            "bouncycastle.crypto",
            "chrome_elf",
            "clretwrc",
            "clrjit",
            "controlzex",
            "coreclr",
            "createdump",
            "d3dcompiler_47",
            "d3dcompiler_47_cor3",
            "dapper",
            "dapperextensions",
            "dbgshim",
            "devexpress.charts.designer.v23.1",
            "devexpress.charts.v23.1.core",
            "devexpress.data.desktop.v23.1",
            "devexpress.data.v23.1",
            "devexpress.datavisualization.v23.1.core",
            "devexpress.images.v23.1",
            "devexpress.mvvm.v23.1",
            "devexpress.office.v23.1.core",
            "devexpress.pdf.v23.1.core",
            "devexpress.pdf.v23.1.drawing",
            "devexpress.printing.v23.1.core",
            "devexpress.richedit.v23.1.core",
            "devexpress.xpf.charts.v23.1",
            "devexpress.xpf.core.v23.1",
            "devexpress.xpf.docking.v23.1",
            "devexpress.xpf.documentviewer.v23.1.core",
            "devexpress.xpf.grid.v23.1",
            "devexpress.xpf.grid.v23.1.core",
            "devexpress.xpf.grid.v23.1.extensions",
            "devexpress.xpf.layout.v23.1.core",
            "devexpress.xpf.layoutcontrol.v23.1",
            "devexpress.xpf.office.v23.1",
            "devexpress.xpf.printing.v23.1",
            "devexpress.xpf.propertygrid.v23.1",
            "devexpress.xpf.ribbon.v23.1",
            "devexpress.xpf.richedit.v23.1",
            "devexpress.xpf.themes.office2019black.v23.1",
            "devexpress.xpf.themes.office2019colorful.v23.1",
            "devexpress.xpf.themes.office2019highcontrast.v23.1",
            "devexpress.xpf.themes.office2019white.v23.1",
            "directwriteforwarder",
            "en-html2enml",
            "entityframework",
            "entityframework.sqlserver",
            "evernote",
            "evernoteoauthnet",
            "evernotesdk",
            "evrpresenter64",
            "fizzler",
            "fluent",
            "gmap.net.core",
            "gmap.net.windowspresentation",
            "google.protobuf",
            "grpc.core.api",
            "grpcdotnetnamedpipes",
            "hostfxr",
            "hostpolicy",
            "htmlagilitypack",
            "icu4n",
            "icudt",
            "ijwhost",
            "interactivepregeneratedviews",
            "j2n",
            "languagedetection",
            "libcef",
            "libcrypto-1_1",
            "libegl",
            "libffi-7",
            "libglesv2",
            "libopenblas.xwydx2ikjw2nmtwsfyngfuwkqu3lytcz.gfortran-win_amd64",
            "libskiasharp",
            "libssl-1_1",
            "mediafoundationex",
            "mfc140u",
            "microsoft.applicationinsights",
            "microsoft.aspnetcore.authentication.abstractions",
            "microsoft.aspnetcore.authentication.core",
            "microsoft.aspnetcore.authorization",
            "microsoft.aspnetcore.authorization.policy",
            "microsoft.aspnetcore.hosting.abstractions",
            "microsoft.aspnetcore.hosting.server.abstractions",
            "microsoft.aspnetcore.http",
            "microsoft.aspnetcore.http.abstractions",
            "microsoft.aspnetcore.http.extensions",
            "microsoft.aspnetcore.http.features",
            "microsoft.aspnetcore.mvc.abstractions",
            "microsoft.aspnetcore.mvc.core",
            "microsoft.aspnetcore.responsecaching.abstractions",
            "microsoft.aspnetcore.routing",
            "microsoft.aspnetcore.routing.abstractions",
            "microsoft.aspnetcore.webutilities",
            "microsoft.build.framework",
            "microsoft.build.utilities.core",
            "microsoft.csharp",
            "microsoft.diasymreader.native.amd64",
            "microsoft.dotnet.platformabstractions",
            "microsoft.extensions.caching.abstractions",
            "microsoft.extensions.caching.memory",
            "microsoft.extensions.configuration.abstractions",
            "microsoft.extensions.dependencyinjection.abstractions",
            "microsoft.extensions.dependencymodel",
            "microsoft.extensions.fileproviders.abstractions",
            "microsoft.extensions.hosting.abstractions",
            "microsoft.extensions.logging.abstractions",
            "microsoft.extensions.objectpool",
            "microsoft.extensions.options",
            "microsoft.extensions.primitives",
            "microsoft.identitymodel.jsonwebtokens",
            "microsoft.identitymodel.logging",
            "microsoft.identitymodel.tokens",
            "microsoft.net.http.headers",
            "microsoft.visualbasic",
            "microsoft.visualbasic.core",
            "microsoft.visualbasic.forms",
            "microsoft.visualbasic.forms.resources",
            "microsoft.win32.primitives",
            "microsoft.win32.registry",
            "microsoft.win32.registry.accesscontrol",
            "microsoft.win32.systemevents",
            "microsoft.xaml.behaviors",
            "mscordaccore",
            "mscordbi",
            "mscorlib",
            "mscorrc",
            "msquic",
            "netstandard",
            "newtonsoft.json",
            "nlog",
            "pdfium",
            "penimc_cor3",
            "Polly",
            "presentationcore",
            "presentationcore.resources",
            "presentationframework",
            "presentationframework.aero",
            "presentationframework.aero2",
            "presentationframework.aerolite",
            "presentationframework.classic",
            "presentationframework.luna",
            "presentationframework.resources",
            "presentationframework.royale",
            "presentationframework-systemcore",
            "presentationframework-systemdata",
            "presentationframework-systemdrawing",
            "presentationframework-systemxml",
            "presentationframework-systemxmllinq",
            "presentationnative_cor3",
            "presentationui",
            "presentationui.resources",
            "python39",
            "pythoncom39",
            "pywintypes39",
            "reachframework",
            "reachframework.resources",
            "renci.sshnet",
            "restsharp",
            "skiasharp",
            "smartexceptionscore",
            "smartusagecore",
            "sni",
            "sqlite.interop",
            "renvetix.elsatia.applicationmodules.analysis",
            "renvetix.elsatia.applicationmodules.common",
            "renvetix.elsatia.applicationmodules.common.resources",
            "renvetix.elsatia.applicationmodules.developer",
            "renvetix.elsatia.applicationmodules.documentviewers.gis",
            "renvetix.elsatia.applicationmodules.documentviewers.graphics",
            "renvetix.elsatia.applicationmodules.documentviewers.multimedia",
            "renvetix.elsatia.applicationmodules.documentviewers.nocontent",
            "renvetix.elsatia.applicationmodules.documentviewers.pdf",
            "renvetix.elsatia.applicationmodules.documentviewers.text",
            "renvetix.elsatia.applicationmodules.endnoteimport",
            "renvetix.elsatia.applicationmodules.evernoteimporter",
            "renvetix.elsatia.applicationmodules.exportcommentsimport",
            "renvetix.elsatia.applicationmodules.exportforstatisticapplications",
            "renvetix.elsatia.applicationmodules.i18n",
            "renvetix.elsatia.applicationmodules.i18n.resources",
            "renvetix.elsatia.applicationmodules.managers",
            "renvetix.elsatia.applicationmodules.networkvieweditor",
            "renvetix.elsatia.applicationmodules.queryeditors",
            "renvetix.elsatia.applicationmodules.spssexport",
            "renvetix.elsatia.applicationmodules.surveyimport",
            "renvetix.elsatia.applicationmodules.tools",
            "renvetix.elsatia.applicationmodules.transcriptimport",
            "renvetix.elsatia.applicationmodules.twitterimporter",
            "renvetix.elsatia.applicationmodules.visualization",
            "renvetix.elsatia.asposecodeimporter",
            "renvetix.elsatia.asposeexporter",
            "renvetix.elsatia.backup",
            "renvetix.elsatia.backup.resources",
            "renvetix.elsatia.businessframework.analysis",
            "renvetix.elsatia.businessframework.gis",
            "renvetix.elsatia.businessframework.graphics",
            "renvetix.elsatia.businessframework.i18n",
            "renvetix.elsatia.businessframework.i18n.resources",
            "renvetix.elsatia.businessframework.multimedia",
            "renvetix.elsatia.businessframework.multimedia.unsafe",
            "renvetix.elsatia.businessframework.pdf",
            "renvetix.elsatia.businessframework.pdfcontrols",
            "renvetix.elsatia.businessframework.qdaprojectexchange",
            "renvetix.elsatia.businessframework.text",
            "renvetix.elsatia.com",
            "renvetix.elsatia.common",
            "renvetix.elsatia.coreframework",
            "renvetix.elsatia.Core.asposeextensions",
            "renvetix.elsatia.Core.businessframework.text",
            "renvetix.elsatia.Core.common",
            "renvetix.elsatia.Core.common.licensing",
            "renvetix.elsatia.Core.common.machinelearning",
            "renvetix.elsatia.Core.common.text",
            "renvetix.elsatia.Core.common.text.ahtml",
            "renvetix.elsatia.Core.common.text.shared",
            "renvetix.elsatia.Core.common.textanalysis",
            "renvetix.elsatia.data.sqlite",
            "renvetix.elsatia.deployment.errorreporting",
            "renvetix.elsatia.evernoteexport",
            "renvetix.elsatia.excelimporter",
            "renvetix.elsatia.helpviewer",
            "renvetix.elsatia.helpviewer.resources",
            "renvetix.elsatia.i18n",
            "renvetix.elsatia.i18n.resources",
            "renvetix.elsatia.model",
            "renvetix.elsatia.model.businessmodel",
            "renvetix.elsatia.native",
            "renvetix.elsatia.pdf",
            "renvetix.elsatia.pdfiumnetprovider",
            "renvetix.elsatia.projecttransfer",
            "renvetix.elsatia.singleappinstance",
            "renvetix.elsatia.elravan",
            "renvetix.elsatia.ui",
            "renvetix.elsatia.ui.controls",
            "renvetix.elsatia.ui.controls.web",
            "renvetix.elsatia.ui.framework",
            "renvetix.elsatia.ui.i18n",
            "renvetix.elsatia.ui.i18n.resources",
            "renvetix.elsatia.ui.resources",
            "renvetix.elsatia.ui.wpfpixelshaders",
            "renvetix.elsatia.updater",
            "renvetix.elsatia.updater.resources",
            "renvetix.elsatia.zipsupport",
            "sshnet.security.cryptography",
            "svg",
            "system",
            "system.appcontext",
            "system.buffers",
            "system.codedom",
            "system.collections",
            "system.collections.concurrent",
            "system.collections.immutable",
            "system.collections.nongeneric",
            "system.collections.specialized",
            "system.componentmodel",
            "system.componentmodel.annotations",
            "system.componentmodel.dataannotations",
            "system.componentmodel.eventbasedasync",
            "system.componentmodel.primitives",
            "system.componentmodel.typeconverter",
            "system.configuration",
            "system.configuration.configurationmanager",
            "system.console",
            "system.core",
            "system.data",
            "system.data.common",
            "system.data.datasetextensions",
            "system.data.sqlclient",
            "system.data.sqlite",
            "system.data.sqlite.ef6",
            "system.design",
            "system.diagnostics.contracts",
            "system.diagnostics.debug",
            "system.diagnostics.diagnosticsource",
            "system.diagnostics.eventlog",
            "system.diagnostics.fileversioninfo",
            "system.diagnostics.performancecounter",
            "system.diagnostics.process",
            "system.diagnostics.stacktrace",
            "system.diagnostics.textwritertracelistener",
            "system.diagnostics.tools",
            "system.diagnostics.tracesource",
            "system.diagnostics.tracing",
            "system.directoryservices",
            "system.drawing",
            "system.drawing.common",
            "system.drawing.design",
            "system.drawing.primitives",
            "system.dynamic.runtime",
            "system.formats.asn1",
            "system.globalization",
            "system.globalization.calendars",
            "system.globalization.extensions",
            "system.identitymodel.tokens.jwt",
            "system.io",
            "system.io.compression",
            "system.io.compression.brotli",
            "system.io.compression.filesystem",
            "system.io.compression.native",
            "system.io.compression.zipfile",
            "system.io.filesystem",
            "system.io.filesystem.accesscontrol",
            "system.io.filesystem.driveinfo",
            "system.io.filesystem.primitives",
            "system.io.filesystem.watcher",
            "system.io.isolatedstorage",
            "system.io.memorymappedfiles",
            "system.io.packaging",
            "system.io.pipes",
            "system.io.pipes.accesscontrol",
            "system.io.unmanagedmemorystream",
            "system.linq",
            "system.linq.expressions",
            "system.linq.parallel",
            "system.linq.queryable",
            "system.management",
            "system.memory",
            "system.net",
            "system.net.http",
            "system.net.http.json",
            "system.net.httplistener",
            "system.net.mail",
            "system.net.nameresolution",
            "system.net.networkinformation",
            "system.net.ping",
            "system.net.primitives",
            "system.net.quic",
            "system.net.requests",
            "system.net.security",
            "system.net.servicepoint",
            "system.net.sockets",
            "system.net.webclient",
            "system.net.webheadercollection",
            "system.net.webproxy",
            "system.net.websockets",
            "system.net.websockets.client",
            "system.numerics",
            "system.numerics.vectors",
            "system.objectmodel",
            "system.printing",
            "system.private.corelib",
            "system.private.datacontractserialization",
            "system.private.servicemodel",
            "system.private.uri",
            "system.private.xml",
            "system.private.xml.linq",
            "system.reflection",
            "system.reflection.dispatchproxy",
            "system.reflection.emit",
            "system.reflection.emit.ilgeneration",
            "system.reflection.emit.lightweight",
            "system.reflection.extensions",
            "system.reflection.metadata",
            "system.reflection.primitives",
            "system.reflection.typeextensions",
            "system.resources.extensions",
            "system.resources.reader",
            "system.resources.resourcemanager",
            "system.resources.writer",
            "system.runtime",
            "system.runtime.compilerservices.unsafe",
            "system.runtime.compilerservices.visualc",
            "system.runtime.extensions",
            "system.runtime.handles",
            "system.runtime.interopservices",
            "system.runtime.interopservices.runtimeinformation",
            "system.runtime.intrinsics",
            "system.runtime.loader",
            "system.runtime.numerics",
            "system.runtime.serialization",
            "system.runtime.serialization.formatters",
            "system.runtime.serialization.json",
            "system.runtime.serialization.primitives",
            "system.runtime.serialization.xml",
            "system.security",
            "system.security.accesscontrol",
            "system.security.claims",
            "system.security.cryptography.algorithms",
            "system.security.cryptography.cng",
            "system.security.cryptography.csp",
            "system.security.cryptography.encoding",
            "system.security.cryptography.openssl",
            "system.security.cryptography.pkcs",
            "system.security.cryptography.primitives",
            "system.security.cryptography.protecteddata",
            "system.security.cryptography.x509certificates",
            "system.security.cryptography.xml",
            "system.security.permissions",
            "system.security.principal",
            "system.security.principal.windows",
            "system.security.securestring",
            "system.servicemodel",
            "system.servicemodel.http",
            "system.servicemodel.primitives",
            "system.servicemodel.web",
            "system.serviceprocess",
            "system.text.encoding",
            "system.text.encoding.codepages",
            "system.text.encoding.extensions",
            "system.text.encodings.web",
            "system.text.json",
            "system.text.regularexpressions",
            "system.threading",
            "system.threading.accesscontrol",
            "system.threading.channels",
            "system.threading.overlapped",
            "system.threading.tasks",
            "system.threading.tasks.dataflow",
            "system.threading.tasks.extensions",
            "system.threading.tasks.parallel",
            "system.threading.thread",
            "system.threading.threadpool",
            "system.threading.timer",
            "system.transactions",
            "system.transactions.local",
            "system.valuetuple",
            "system.web",
            "system.web.httputility",
            "system.windows",
            "system.windows.controls.ribbon",
            "system.windows.controls.ribbon.resources",
            "system.windows.extensions",
            "system.windows.forms",
            "system.windows.forms.design",
            "system.windows.forms.design.editors",
            "system.windows.forms.design.resources",
            "system.windows.forms.primitives",
            "system.windows.forms.primitives.resources",
            "system.windows.forms.resources",
            "system.windows.input.manipulations",
            "system.windows.input.manipulations.resources",
            "system.windows.presentation",
            "system.xaml",
            "system.xaml.resources",
            "system.xml",
            "system.xml.linq",
            "system.xml.readerwriter",
            "system.xml.serialization",
            "system.xml.xdocument",
            "system.xml.xmldocument",
            "system.xml.xmlserializer",
            "system.xml.xpath",
            "system.xml.xpath.xdocument",
            "system.xml.xpath.xmldocument",
            "taskdialog",
            "thrift",
            "tweetinvi",
            "tweetinvi.controllers",
            "tweetinvi.core",
            "tweetinvi.credentials",
            "tweetinvi.logic",
            "tweetinvi.security",
            "tweetinvi.streams",
            "tweetinvi.weblogic",
            "ucrtbase",
            "uiautomationclient",
            "uiautomationclient.resources",
            "uiautomationclientsideproviders",
            "uiautomationclientsideproviders.resources",
            "uiautomationprovider",
            "uiautomationprovider.resources",
            "uiautomationtypes",
            "uiautomationtypes.resources",
            "vk_swiftshader",
            "vulkan-1",
            "windowsbase",
            "windowsbase.resources",
            "windowsformsintegration",
            "windowsformsintegration.resources",
            "wpfevrpresenter",
            "wpfgfx_cor3",
            "yworks.yfileswpf.adapter",
            "yworks.yfileswpf.algorithms",
            "yworks.yfileswpf.viewer"
        };

        public static readonly bool IsColorThemingEnabled = true;

        /// <summary>
        /// Holds the theme the resources were loaded with; only LoadColorTheme(option) writes it,
        /// so it keeps the startup theme after a ThemeChanged event until the application restarts.
        /// </summary>
        public static ColorThemeOption ColorTheme;

        /// <summary>
        /// Makes InitializeSentry run its configuration only once; it is set after SentrySdk.Init
        /// returns.
        /// </summary>
        private static bool SentryInitialized = false;

        /// <summary>
        /// Taken from the main window content in Application_Startup, so it is null before that and
        /// when the content is not IMainWindowContent; SignalExternalCommandLineArgs checks for
        /// that case.
        /// </summary>
        private ApplicationUiSession ApplicationUiSession;

        /// <summary>
        /// Builds and runs the application on the calling thread; app.Run does not return until the
        /// application exits, so every step before it happens before the first window exists.
        /// </summary>
        internal static void StartupApplication()
        {
            Program.StartupTimer.Enter(nameof(App), nameof(StartupApplication));

            App app = new App();
            // InitializeComponent loads the XAML resources, which LoadColorTheme then walks
            // through Resources.MergedDictionaries, so it has to come first.
            app.InitializeComponent();

            // Each Completed call records a checkpoint named after the step that just finished,
            // which splits the startup time between the steps.
            Program.StartupTimer.Completed(nameof(App), nameof(StartupApplication), nameof(app.InitializeComponent));

            // Creates the zoom manager before any window so that it is in place when the first
            // window is built.
            app.InitializeAccessibilityZoomManager();

            Program.StartupTimer.Completed(nameof(App), nameof(StartupApplication), nameof(app.InitializeAccessibilityZoomManager));

            app.LoadColorTheme();

            Program.StartupTimer.Completed(nameof(App), nameof(StartupApplication), nameof(app.LoadColorTheme));

            // These markers are queued before Run starts the dispatcher loop, so none runs yet.
            // When the loop starts, the dispatcher drains them from highest to lowest priority:
            // Normal, DataBind, Render, Loaded, Input, Background and ApplicationIdle. Each
            // checkpoint therefore records when the queue first fell to that priority, after
            // startup work posted at higher priority had run.
            app.Dispatcher.InvokeAsync(() =>
            {
                Program.StartupTimer.Completed(nameof(App), nameof(Dispatcher), nameof(DispatcherPriority.Normal));
            }, DispatcherPriority.Normal);

            app.Dispatcher.InvokeAsync(() =>
            {
                Program.StartupTimer.Completed(nameof(App), nameof(Dispatcher), nameof(DispatcherPriority.DataBind));
            }, DispatcherPriority.DataBind);

            app.Dispatcher.InvokeAsync(() =>
            {
                Program.StartupTimer.Completed(nameof(App), nameof(Dispatcher), nameof(DispatcherPriority.Render));
            }, DispatcherPriority.Render);

            app.Dispatcher.InvokeAsync(() =>
            {
                Program.StartupTimer.Completed(nameof(App), nameof(Dispatcher), nameof(DispatcherPriority.Loaded));
            }, DispatcherPriority.Loaded);

            app.Dispatcher.InvokeAsync(() =>
            {
                Program.StartupTimer.Completed(nameof(App), nameof(Dispatcher), nameof(DispatcherPriority.Input));
            }, DispatcherPriority.Input);

            app.Dispatcher.InvokeAsync(() =>
            {
                Program.StartupTimer.Completed(nameof(App), nameof(Dispatcher), nameof(DispatcherPriority.Background));
            }, DispatcherPriority.Background);

            app.Dispatcher.InvokeAsync(() =>
            {
                Program.StartupTimer.Completed(nameof(App), nameof(Dispatcher), nameof(DispatcherPriority.ApplicationIdle));
            }, DispatcherPriority.ApplicationIdle);

            // Posted after the ApplicationIdle marker at the same priority, and equal priorities
            // run in posting order, so StartupCompleted is the last startup event and fires once
            // the dispatcher first goes idle.
            app.Dispatcher.InvokeAsync(Program.StartupTimer.StartupCompleted, DispatcherPriority.ApplicationIdle);

            app.Run();
        }

        /// <summary>
        /// Opens the main window on the welcome page, whose startup action checks the licence,
        /// loads the plugins and creates the application session. A vetoed start shuts the
        /// application down, and starts it anew when the veto asks for a restart.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Left unassigned on the veto path, which returns before the window is used.
            MainWindow window;
            try
            {
                window = new MainWindow(this);
            }
            catch (VetoStartupException veto)
            {
                // A veto is treated as a normal outcome, so it is logged at Info level and not
                // reported as an error.
                Log.Info(veto, "Startup vetoed");
                Shutdown();
                // The shutdown is requested first; RestartApplicationWorker is only reached when
                // the veto asks for a new instance.
                if (veto.RestartApp)
                {
                    ApplicationUiSession.RestartApplicationWorker();
                }
                return;
            }

            // The `as` cast with the null-conditional gives null, not an exception, when the
            // content does not implement IMainWindowContent.
            ApplicationUiSession = (window.Content as IMainWindowContent)?.ApplicationUiSession;
            // A link that started the application (first argument) is handed to the welcome page,
            // which opens it once it is loaded, as SignalExternalCommandLineArgs does for a later one.
            if (e.Args.Length > 0)
            {
                // Only the first argument is examined, and the invitation check comes first, so a
                // string accepted as an invitation URL is never tried as a deep reference. A first
                // argument that is neither is ignored.
                if (e.Args[0].IsInvitationURL()) ApplicationUiSession.SetCustomProperty("InvitationLinkURL", e.Args[0]);
                else if (DeepReference.TryCreate(e.Args[0], out var reference)) ApplicationUiSession.SetCustomProperty("DeepLink", reference);
            }

            // Registers the window as Application.MainWindow, which Current_ThemeChanged later
            // uses to centre its restart prompt.
            MainWindow = window;
            window.Show();

            // A server enabled in the preferences runs again from the start, serving this session.
            if (RegistryHelper.McpEnabled)
            {
                // The task is discarded, so startup does not wait for the server, and the window
                // is already shown before it starts. Progress messages go to the class logger.
                _ = McpServerController.SetEnabledAsync(true, ApplicationUiSession, Dispatcher, message => Log?.Info(message), window.UiService);
            }
        }

        // invoked when a second ElsaTia process is used to (successfully) connect to this ElsaTia process
        public bool SignalExternalCommandLineArgs(IList<string> args)
        {
            // With no session, or a session that is not Active, the forwarded arguments are
            // dropped but true is still returned; every path here returns true.
            if (ApplicationUiSession == null || ApplicationUiSession.State != SessionState.Active)
            {
                return true;
            }

            bool isQuotationLink = false;
            bool isInvitationLink = false;
            DeepReference reference = DeepReference.Empty;
            string invitationURL = null;
            // A null or empty argument list leaves both flags false, which falls through to only
            // bringing a window to the front.
            if (args != null && args.Count > 0)
            {
                invitationURL = args[0];
                isInvitationLink = invitationURL.IsInvitationURL();
                if (!isInvitationLink)
                {
                    // Tried only when the first argument is not an invitation URL, matching the
                    // order used at startup.
                    isQuotationLink = (DeepReference.TryCreate(invitationURL, out reference));
                }
            }

            if (isQuotationLink || isInvitationLink)
            {
                // This lookup also brings the chosen window forward, so the link opens in a
                // visible window; the service can be null when no window qualifies.
                IUiService uiservice = FindNextBestUiService(ApplicationUiSession);

                if (isQuotationLink)
                {
                    OpenQuotationURL(reference, uiservice);
                }
                else
                {
                    ProcessInvitationURL(invitationURL, uiservice, ApplicationUiSession);
                }

                return true;
            }

            // Bring elsaTia window to the front
            ShowNextBestProjectWindow();

            return true;
        }

        /// <summary>
        /// Picks the welcome window first, and otherwise the window of the first Active project
        /// session that has one, then brings it forward; if none is found, nothing happens.
        /// </summary>
        private void ShowNextBestProjectWindow()
        {
            Window window = ApplicationUiSession.WelcomeWindow is IMainWindowContent welcomeWindow ? welcomeWindow.MainWindow : null;
            if (window == null)
            {
                foreach (var item in ApplicationUiSession.ProjectUiSessions)
                {
                    // Sessions that are not ProjectUiSession or not Active are skipped, so closing
                    // or inactive projects never take focus.
                    if (item is ProjectUiSession projectUiSession && projectUiSession.State == SessionState.Active)
                    {
                        window = projectUiSession.MainWindowOrNull?.InternalWindow;
                        if (window != null)
                        {
                            break;
                        }
                    }
                }
            }

            if (window != null)
            {
                // Bring elsaTia window to the front
                window.Activate();
                // Activate alone may not raise the window above others, so BringToFront and Focus
                // follow to put it in front with keyboard focus.
                FloatingWindowExtensions.BringToFront(window);
                window.Focus();
            }
        }

        /// <summary>
        /// Returns the UI service of the welcome window when there is one, otherwise the service of
        /// the first Active project session that has a window, otherwise null. The window that
        /// supplies the service is also made visible.
        /// </summary>
        private static IUiService FindNextBestUiService(ApplicationUiSession applicationUiSession)
        {
            var result = applicationUiSession.WelcomeWindow is IMainWindowContent welcomeWindow ? welcomeWindow.MainWindow.UiService : null;

            if (result == null)
            {
                foreach (var item in applicationUiSession.ProjectUiSessions)
                {
                    if (item is ProjectUiSession projectUiSession && projectUiSession.State == SessionState.Active)
                    {
                        result = projectUiSession.MainWindowOrNull?.UiService;
                        if (result != null)
                        {
                            // Only the project window whose service is returned is made visible,
                            // and the loop stops at the first match.
                            projectUiSession.MainWindow.EnsureVisible();
                            break;
                        }
                    }
                }
            }
            else
            {
                // The welcome window is read again because the first lookup kept only its service,
                // and the window is needed here to restore and focus it.
                MainWindow window = applicationUiSession.WelcomeWindow is IMainWindowContent mainWindowContent ? mainWindowContent.MainWindow : null;

                if (window != null)
                {
                    // A minimized window is restored to Normal first, since activating it alone
                    // would leave it minimized.
                    if (window.WindowState == WindowState.Minimized)
                    {
                        window.WindowState = WindowState.Normal;
                    }
                    window.Activate();
                    FloatingWindowExtensions.BringToFront(window);
                    window.Focus();
                }
            }

            return result;
        }

        /// <summary>
        /// Stops the MCP HTTP host before the WPF exit processing.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                McpHttpHost.Stop();
            }
            catch (Exception exception)
            {
                // A failure to stop is logged and swallowed so that base.OnExit still runs and the
                // exit is not interrupted.
                Log?.Warn(exception, "MCP HTTP server failed to stop cleanly.");
            }

            base.OnExit(e);
        }

        private void TraceWpfError(string text)
        {
        }

        /// <summary>
        /// Static because it is an AppDomain handler with no App instance. It logs the exception,
        /// offers a report, and restarts the application when the runtime is about to terminate.
        /// </summary>
        internal static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ExceptionLogger.Current.LogException(e.ExceptionObject, true, false);

            // ExceptionObject can be any thrown object; one that is not an Exception becomes null
            // through the cast, and the report method then returns at once.
            ReportUnhandledExceptionUsingSentry(e.ExceptionObject as Exception);

            // Restarts only when the process is terminating and no debugger is attached, so a
            // debugging session keeps the crashed process to inspect. The report dialog has
            // already closed by this point, because it blocks.
            if (e.IsTerminating && !System.Diagnostics.Debugger.IsAttached)
            {
                ApplicationUiSession.RestartApplicationWorker();
            }
        }

        /// <summary>
        /// Logs the exception but does not call SetObserved. InitializeSentry disables Sentry's own
        /// capture of these exceptions, so they reach only the logs.
        /// </summary>
        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            ExceptionLogger.Current.LogException(e.Exception, false, true);

            Log?.Error(e.Exception);
        }

        /// <summary>
        /// Detects missing known assemblies and never supplies one: it always returns null, so the
        /// load fails as it would have without the handler.
        /// </summary>
        internal static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                AssemblyName assemblyName = new AssemblyName(args.Name);

                string simpleName = assemblyName.Name;

                // Contains uses the default, case-sensitive string comparison, and a null simple
                // name gives a null key that matches no entry.
                if (KnownAssemblies.Contains(simpleName?.ToLower()))
                {
                    ReportBrokenInstallation(simpleName);
                }
            }
            catch (Exception)
            {
            }
            // Any exception, from a malformed name or from reporting, is swallowed, so the handler
            // itself never throws into the runtime's resolve path.
            return null;
        }

        /// <summary>
        /// Reports at most once per process: telemetry first, then a blocking message box shown on
        /// an STA thread.
        /// </summary>
        private static void ReportBrokenInstallation(string missingAssemblyName)
        {
            // Exchange returns the old value, so only the first caller sees 0 and goes on; any
            // concurrent or later resolve sees 1 and returns.
            if (Interlocked.Exchange(ref HasReportedBrokenInstallation, 1) != 0)
            {
                return;
            }

            // Sent before the message box so the trace is recorded even if the user never
            // dismisses the dialog.
            ITelemetry.TrackTrace("Broken Installation", SeverityLevel.Warning, ("MissingAssembly", missingAssemblyName));

            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                // We already are in aan STA thread.
                ReportBrokenInstallationWorker(missingAssemblyName);
            }
            else
            {
                // Let's spawn a thread since we're in a sensitive situation.
                // Join blocks the resolving thread until the user closes the message box, so the
                // assembly load that triggered this does not carry on before the warning has been
                // seen.
                RunOnNewStaThreadAndJoin(() => ReportBrokenInstallationWorker(missingAssemblyName));
            }
        }

        /// <summary>
        /// Runs the action on a new single-threaded-apartment thread and blocks until it ends.
        /// </summary>
        private static void RunOnNewStaThreadAndJoin(ThreadStart action)
        {
            // Starts a new thread because the apartment state can only be chosen before a thread
            // starts, and a thread that is already running cannot switch to STA.
            Thread thread = new Thread(action);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join blocks the calling thread until the action returns, which makes the call
            // synchronous for the caller.
            thread.Join();
        }

        /// <summary>
        /// The argument is not read; the message box always shows the same fixed texts.
        /// </summary>
        private static void ReportBrokenInstallationWorker(object arg)
        {
            System.Windows.MessageBox.Show(
                UiStrings.App__ElsaTia_has_detected_a_potentially_corrupt_installation〳Period〵〳Newline〵〳Newline〵This_can_happen.UiString(),
                UiStrings.App__Corrupt_ElsaTia_Installation.UiString(),
                MessageBoxButton.OK,
                System.Windows.MessageBoxImage.Error);
        }

        internal void InitializeAccessibilityZoomManager()
        {
            // Reading Current creates the zoom manager now; GC.KeepAlive keeps the read from being
            // optimised away without changing anything else.
            GC.KeepAlive(AccessibilityZoomManager.Current);
        }

        /// <summary>
        /// Applies the theme stored in ColorThemeManager to the application resources.
        /// </summary>
        internal void LoadColorTheme()
        {
            ColorThemeOption option = ColorThemeManager.Current.ColorTheme;

            LoadColorTheme(option);
        }

        /// <summary>
        /// Records the theme, refreshes every merged resource dictionary that may depend on it, and
        /// subscribes to later theme changes.
        /// </summary>
        private void LoadColorTheme(ColorThemeOption option)
        {
            ColorTheme = option;
            foreach (var resourceDictionary in Resources.MergedDictionaries)
            {
                if (resourceDictionary is ThemeResourceDictionary themed)
                {
                    // Theme-aware dictionaries rebuild their own source for the current theme.
                    themed.UpdateSource();
                }
                else if (!(resourceDictionary is ThemeAgnosticResourceDictionary))
                {
                    // Dictionaries that are neither theme-aware nor marked theme-agnostic get
                    // their Source set again through the setter, which loads them from that URI
                    // anew; theme-agnostic ones are left as loaded.
                    resourceDictionary.Source = resourceDictionary.Source;
                }
            }

            // Later theme changes are not applied live: the handler only prompts for a restart,
            // since the dictionaries are loaded at startup.
            ColorThemeManager.Current.ThemeChanged += Current_ThemeChanged;
        }

        /// <summary>
        /// Shows a modal prompt that names the new theme and offers to restart now or later;
        /// restarting now calls RestartApplication on the session.
        /// </summary>
        private void Current_ThemeChanged(ColorThemeOption option)
        {
            UiString equivalent = UiStrings.TEMP__Color_Theme.UiString();
            UiString message = global::RENVETIX.ElsaTia.I18N.UiStrings.TEMP__The_new_color_theme_will_not_take_effect_until_ATLAS_ti_is_restarted_.UiString();
            // Stays empty for any option the switch does not handle, so the message then ends with
            // "to " and no theme name.
            string colorTheme = string.Empty;
            switch (option)
            {
                case ColorThemeOption.Light:
                    colorTheme = UiStrings.TEMP__Light.UiString();
                    break;
                case ColorThemeOption.Dark:
                    colorTheme = UiStrings.TEMP__Dark.UiString();
                    break;
                case ColorThemeOption.HighContrast:
                    // For high contrast the label comes from the manager's current
                    // HighContrastMode, not from the event argument; a mode not listed leaves the
                    // label empty.
                    switch (ColorThemeManager.Current.HighContrastMode)
                    {
                        case HighContrastOption.DuskSepia:
                            colorTheme = UiStrings.TEMP__High_Contrast_Dusk.UiString();
                            break;
                        case HighContrastOption.NightSkyPurple:
                            colorTheme = UiStrings.TEMP__High_Contrast_Night_Sky.UiString();
                            break;
                        case HighContrastOption.AquaticBlue:
                            colorTheme = UiStrings.TEMP__High_Contrast_Aquatic.UiString();
                            break;
                        case HighContrastOption.DesertGreen:
                            colorTheme = UiStrings.TEMP__High_Contrast_Desert.UiString();
                            break;
                    }
                    break;
            }

            // This text is built from an interpolated literal and is not localised, unlike the
            // other dialog strings.
            UiString restartText = (UiString)$"Color Theme Changed to {colorTheme}";
            // Option order matters: index 0 is restart now and index 1 is continue working, which
            // the outcome check below relies on.
            TaskDialogViewModel vm = new TaskDialogViewModel(new List<UiString>()
            {
                UiStrings.Global__Restart_ElsaTia_now.UiString(),
                UiStrings.ApplicationPreferences__Continue_working_and_restart_later.UiString()
            });
            var dialog = AtlasDialog.AtlasTaskDialog(vm, equivalent, message, restartText);

            // The width is fixed before positioning because the centring uses dialog.Width, not a
            // measured size.
            dialog.Width = 450;
            if (base.MainWindow is Window mainWindow)
            {
                // Centres the dialog horizontally over the main window; with Left 100 and
                // ActualWidth 1200 the dialog's Left is 100 + 600 - 225 = 475.
                dialog.Left = mainWindow.Left + (mainWindow.ActualWidth / 2) - (dialog.Width / 2);
                // Places the top 200 units above the window's vertical centre; with Top 50 and
                // ActualHeight 800 this gives 50 + 400 - 200 = 250.
                dialog.Top = mainWindow.Top + (mainWindow.ActualHeight / 2) - 200;
            }
            else
            {
                // With no main window to centre on, the dialog opens at the mouse pointer, read
                // from the Windows Forms Control class.
                System.Drawing.Point mousePosition = System.Windows.Forms.Control.MousePosition;

                // Manual placement is needed for the Left and Top values to be used on opening.
                dialog.WindowStartupLocation = WindowStartupLocation.Manual;
                dialog.Left = mousePosition.X;
                dialog.Top = mousePosition.Y;
            }

            bool? outcome = dialog.ShowDialog();

            // A null result or the second option ends here; any other result, including false with
            // option 0 still selected, goes on to the restart.
            if (outcome == null || vm.SelectedOption == 1)
            {
                return;
            }
            ApplicationUiSession.RestartApplication();
        }

        /// <summary>
        /// Opens a deep reference passed on from a second process in the given UI service.
        /// </summary>
        private void OpenQuotationURL(DeepReference refernce, IUiService uiservice)
        {
            // WasMouseInitiated is false because the link came from the command line, not from a
            // click.
            DefaultDeepLinkActionService.Execute(ApplicationUiSession, new DefaultDeepLinkActionService.Parameters()
            {
                Reference = refernce,
                UiService = uiservice,
                WasMouseInitiated = false
            });
        }

        /// <summary>
        /// Passes an invitation link received from a second process to the cloud sync handling,
        /// along with the session and UI service.
        /// </summary>
        private void ProcessInvitationURL(string invitationURL, IUiService uiservice, ApplicationUiSession session)
        {
            CloudSyncHelper.ProcessInvitationLink(invitationURL, uiservice, session);
        }

        /// <summary>
        /// Configures the Sentry SDK once per process; later calls return at the flag check.
        /// </summary>
        private static void InitializeSentry()
        {
            if (SentryInitialized)
            {
                return;
            }
            // The DSN comes from application configuration under the "Sentry.URL.Windows" key, so
            // the reporting endpoint can change without a code change.
            SentrySdk.Init(options =>
            {
                // A Sentry Data Source Name (DSN) is required.
                options.Dsn = ApplicationConfiguration.GetKey("Sentry.URL.Windows");

                options.Debug = false;

                // Global mode keeps one scope shared by all threads, as suits a desktop process.
                // Session tracking lets Sentry count sessions that end in a crash.
                options.IsGlobalModeEnabled = true;
                options.AutoSessionTracking = true;

                // Enhanced mode sends more detailed stack frames than the default.
                options.StackTraceMode = StackTraceMode.Enhanced;

                // Sets the release. This is recommended.
                options.Release = ApplicationInformation.VersionString;

                // Events are tagged with the version string as release and "release" as
                // environment, so they group by build.
                options.Environment = "release";

                // Sentry does not capture unobserved task exceptions;
                // TaskScheduler_UnobservedTaskException only logs them.
                options.DisableUnobservedTaskExceptionCapture();
            });
            SentryInitialized = true;
        }

        /// <summary>
        /// Builds a system report bundle on the calling thread and returns its bytes, or an empty
        /// array when no bundle was produced.
        /// </summary>
        private static byte[] GetSystemReportBundleBytes()
        {
            var systemReportBundleHelper = new SystemReportBundleHelper();

            // The null argument is passed to GetSystemReportFile as is; the bundle is then read
            // from the helper's SystemReportBundle property.
            systemReportBundleHelper.GetSystemReportFile(null);

            // The bytes are copied out before CleanUp runs, so they stay usable after the helper
            // cleans up.
            byte[] bytes = systemReportBundleHelper.SystemReportBundle?.ToArray()
                ?? Array.Empty<byte>();


            systemReportBundleHelper.CleanUp();

            return bytes;

        }

        /// <summary>
        /// Like GetSystemReportBundleBytes, but the report is gathered on a thread-pool thread and
        /// the bundle object is returned, not its bytes.
        /// </summary>
        private static Task<SystemReportBundle> GetSystemReportBundleAsync()
        {
            // The helper is created on the calling thread, and all work on it happens inside the
            // task.
            SystemReportBundleHelper systemReportBundleHelper = new SystemReportBundleHelper();

            return Task.Run<SystemReportBundle>(() =>
            {
                systemReportBundleHelper.GetSystemReportFile(null);

                var systemReportBundle = systemReportBundleHelper.SystemReportBundle;

                systemReportBundleHelper.CleanUp();

                return systemReportBundle;
            });

        }
        /// <summary>
        /// Asks the user, in a dialog, whether to send the exception to Sentry, and sends it with
        /// the user's email, description and system report when they agree.
        /// </summary>
        private static void ReportUnhandledExceptionUsingSentry(Exception exception)
        {
            // A null exception, including a thrown object that is not an Exception, is not
            // reported.
            if (exception is null)
            {
                return;
            }

            // The WPF dialog needs a single-threaded apartment, so on any other thread it is shown
            // from a dedicated STA thread.
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                // The method calls itself on a new STA thread, where the apartment check passes,
                // and the current thread waits until the dialog closes.
                RunOnNewStaThreadAndJoin(() => ReportUnhandledExceptionUsingSentry(exception));
                return;
            }

            Log.Debug("Open exception reporting dialog");
            var dialog = new ExceptionReportingDialog();

            bool? result = dialog.ShowDialog();

            // Only an explicit true sends the report; cancelling or closing the dialog (false or
            // null) sends nothing.
            if (result != true)
            {
                return;
            }

            string email = dialog.GetEmail();
            string comment= dialog.GetDescription();

            // The callback fills the scope used for this one event, so the email, description and
            // attachments are not added to other events.
            SentryId sentryId = SentrySdk.CaptureException(exception,
                scope =>
                {
                    if (!string.IsNullOrWhiteSpace(email))
                    {
                        // An existing user on the scope is kept and only its email is set; a new
                        // user object is made when there is none.
                        scope.User ??= new SentryUser();
                        scope.User.Email = email;
                    }

                    // A blank description is left out, not sent as an empty extra.
                    if (!string.IsNullOrWhiteSpace(comment))
                    {
                        scope.SetExtra("User Description", comment);
                    }

                    // The bundle comes from the dialog and may be null, in which case the event
                    // goes out with no attachments.
                    SystemReportBundle bundle = dialog.SystemReportBundle;

                    if (bundle != null)
                    {
                        var systemReportText = bundle?.SystemReportText;

                        if(!string.IsNullOrWhiteSpace(systemReportText))
                        {
                            // The report text is attached as UTF-8 bytes in its own file, so it
                            // can be read without opening the archive.
                            scope.AddAttachment(Encoding.UTF8.GetBytes(systemReportText) ,"systemReport.txt");
                        }

                        // The archive bytes fall back to an empty array, so the length check below
                        // is what decides whether report.zip is attached.
                        var zipBytes = bundle?.ToArray()
                            ?? Array.Empty<byte>();

                        if (zipBytes.Length > 0)
                        {
                            scope.AddAttachment(zipBytes,"report.zip");
                        }

                    }


                });
        }
    }
}
