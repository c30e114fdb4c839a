namespace RadioManager.My {
    using Microsoft.VisualBasic;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///     Provides application events for the MyApplication.
    /// </summary>
    [GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
        [DebuggerHidden()]
        [STAThread()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        internal static void Main(string[] Args) {
            try {
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase.UseCompatibleTextRendering);
            }
            finally {
            }
            RadioManager.My.MyProject.Application.Run(Args);
        }
        
        [DebuggerStepThrough()]
        public MyApplication() : 
                base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
            this.IsSingleInstance = false;
            this.EnableVisualStyles = true;
            this.SaveMySettingsOnExit = true;
            this.ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }
        
        [DebuggerStepThrough()]
        protected override void OnCreateMainForm() {
            this.MainForm = RadioManager.My.MyProject.Forms.Manager;
        }
    }
    
    [GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    internal class MyComputer : Microsoft.VisualBasic.Devices.Computer {
        
        [DebuggerHidden()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public MyComputer() {
        }
    }
    
    [Microsoft.VisualBasic.HideModuleName()]
    [GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal sealed class MyProject {
        
        private readonly static ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
        
        private readonly static ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();
        
        private readonly static ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User>();
        
        [HelpKeywordAttribute("My.Computer")]
        internal static MyComputer Computer {
            [DebuggerHidden()]
            get {
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        
        [HelpKeywordAttribute("My.Application")]
        internal static MyApplication Application {
            [DebuggerHidden()]
            get {
                return m_AppObjectProvider.GetInstance;
            }
        }
        
        [HelpKeywordAttribute("My.User")]
        internal static Microsoft.VisualBasic.ApplicationServices.User User {
            [DebuggerHidden()]
            get {
                return m_UserObjectProvider.GetInstance;
            }
        }
        private static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();
        
        [HelpKeywordAttribute("My.Forms")]
        internal static MyForms Forms {
            [DebuggerHidden()]
            get {
                return m_MyFormsObjectProvider.GetInstance;
            }
        }
        
        private readonly static ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();
        
        [HelpKeywordAttribute("My.WebServices")]
        internal static MyWebServices WebServices {
            [DebuggerHidden()]
            get {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        
        [MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        internal sealed partial class MyForms {

            public AboutBox1 m_AboutBox1;
            
            public BERT m_BERT;
            
            public DisplayParser m_DisplayParser;
            
            public FileTransmit m_FileTransmit;
            
            public FirmwareUpdate m_FirmwareUpdate;
            
            public IDlist m_IDlist;
            
            public Manager m_Manager;
            
            public PassWordForm m_PassWordForm;
            
            public SerialViewer m_SerialViewer;
            
            public SettingCompare m_SettingCompare;
            
            public Spectrum m_Spectrum;
            
            public TechTable m_TechTable;
            
            public TerminalForm m_TerminalForm;
            
            public TextViewer m_TextViewer;
            
            public WMXform m_WMXform;
            
            [ThreadStatic()]
            private static Hashtable m_FormBeingCreated;
            
            public AboutBox1 AboutBox1 {
                [DebuggerHidden()]
                get {
                    this.m_AboutBox1 = Create__Instance__(this.m_AboutBox1);
                    return this.m_AboutBox1;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_AboutBox1)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_AboutBox1);
                }
            }
            
            public BERT BERT {
                [DebuggerHidden()]
                get {
                    this.m_BERT = Create__Instance__(this.m_BERT);
                    return this.m_BERT;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_BERT)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_BERT);
                }
            }
            
            public DisplayParser DisplayParser {
                [DebuggerHidden()]
                get {
                    this.m_DisplayParser = Create__Instance__(this.m_DisplayParser);
                    return this.m_DisplayParser;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_DisplayParser)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_DisplayParser);
                }
            }
            
            public FileTransmit FileTransmit {
                [DebuggerHidden()]
                get {
                    this.m_FileTransmit = Create__Instance__(this.m_FileTransmit);
                    return this.m_FileTransmit;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_FileTransmit)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FileTransmit);
                }
            }
            
            public FirmwareUpdate FirmwareUpdate {
                [DebuggerHidden()]
                get {
                    this.m_FirmwareUpdate = Create__Instance__(this.m_FirmwareUpdate);
                    return this.m_FirmwareUpdate;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_FirmwareUpdate)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FirmwareUpdate);
                }
            }
            
            public IDlist IDlist {
                [DebuggerHidden()]
                get {
                    this.m_IDlist = Create__Instance__(this.m_IDlist);
                    return this.m_IDlist;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_IDlist)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_IDlist);
                }
            }
            
            public Manager Manager {
                [DebuggerHidden()]
                get {
                    this.m_Manager = Create__Instance__(this.m_Manager);
                    return this.m_Manager;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_Manager)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_Manager);
                }
            }
            
            public PassWordForm PassWordForm {
                [DebuggerHidden()]
                get {
                    this.m_PassWordForm = Create__Instance__(this.m_PassWordForm);
                    return this.m_PassWordForm;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_PassWordForm)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_PassWordForm);
                }
            }
            
            public SerialViewer SerialViewer {
                [DebuggerHidden()]
                get {
                    this.m_SerialViewer = Create__Instance__(this.m_SerialViewer);
                    return this.m_SerialViewer;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_SerialViewer)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_SerialViewer);
                }
            }
            
            public SettingCompare SettingCompare {
                [DebuggerHidden()]
                get {
                    this.m_SettingCompare = Create__Instance__(this.m_SettingCompare);
                    return this.m_SettingCompare;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_SettingCompare)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_SettingCompare);
                }
            }
            
            public Spectrum Spectrum {
                [DebuggerHidden()]
                get {
                    this.m_Spectrum = Create__Instance__(this.m_Spectrum);
                    return this.m_Spectrum;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_Spectrum)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_Spectrum);
                }
            }
            
            public TechTable TechTable {
                [DebuggerHidden()]
                get {
                    this.m_TechTable = Create__Instance__(this.m_TechTable);
                    return this.m_TechTable;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_TechTable)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_TechTable);
                }
            }
            
            public TerminalForm TerminalForm {
                [DebuggerHidden()]
                get {
                    this.m_TerminalForm = Create__Instance__(this.m_TerminalForm);
                    return this.m_TerminalForm;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_TerminalForm)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_TerminalForm);
                }
            }
            
            public TextViewer TextViewer {
                [DebuggerHidden()]
                get {
                    this.m_TextViewer = Create__Instance__(this.m_TextViewer);
                    return this.m_TextViewer;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_TextViewer)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_TextViewer);
                }
            }
            
            public WMXform WMXform {
                [DebuggerHidden()]
                get {
                    this.m_WMXform = Create__Instance__(this.m_WMXform);
                    return this.m_WMXform;
                }
                [DebuggerHidden()]
                set {
                    if ((value == this.m_WMXform)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_WMXform);
                }
            }
            
            [DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance) where T : Form, new() {
                if (((Instance == null) || Instance.IsDisposed)) {
                    if ((m_FormBeingCreated != null)) {
                        if (m_FormBeingCreated.ContainsKey(typeof(T))) {
                            throw new System.InvalidOperationException("The form referred to itself during construction from a default instance, which led to infinite recursion.");
                        }
                    }
                    else {
                        m_FormBeingCreated = new Hashtable();
                    }
                    m_FormBeingCreated.Add(typeof(T), null);
                    try {
                        return new T();
                    }
                    catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null) {
                        throw new System.InvalidOperationException("An error occurred creating the form.", ex.InnerException);
                    }
                    finally {
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                else {
                    return Instance;
                }
            }
            
            [DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) where T : Form {
                instance.Dispose();
                instance = null;
            }
            
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public MyForms() {
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            internal Type GetType() {
                return typeof(MyProject.MyForms);
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
        }
        
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class MyWebServices {
            
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }
            
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            internal Type GetType() {
                return typeof(MyProject.MyWebServices);
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override string ToString() {
                return base.ToString();
            }
            
            [DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new() {
                if (((instance == null))) {
                    return new T();
                }
                else {
                    return instance;
                }
            }
            
            [DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) {
                instance = default(T);
            }
            
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public MyWebServices() {
            }
        }
        
        [ComVisible(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new() {

            [ThreadStatic()]
            private static T m_ThreadStaticValue;

            internal T GetInstance {
                [DebuggerHidden()]
                get {
                    if ((m_ThreadStaticValue == null)) {
                        m_ThreadStaticValue = new T();
                    }
                    return m_ThreadStaticValue;
                }
            }
            
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider() {
            }
        }
    }
}
