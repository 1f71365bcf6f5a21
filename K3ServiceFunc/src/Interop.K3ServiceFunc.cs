/*
 * Declares the managed bindings through which .NET code creates two COM components, calls their
 * methods and subscribes to one COM event. Writing new clsServices() or new clsAlert() compiles
 * because each of those interfaces is ComImport with a CoClass. The runtime then creates the
 * matching class object from its class GUID and routes each extern call through COM, marshaling
 * strings as BSTRs and KFO objects as interface pointers. Adding a Progross handler to a clsAlert
 * is routed by ComEventInterface to __clsAlert_EventProvider, which keeps __clsAlert_SinkHelper
 * objects; COM calls Progross on a sink, and the sink calls its stored delegate. Each sink's
 * cookie has to stay recorded until Finalize unadvises it and releases the connection point.
 */
[assembly: System.Reflection.AssemblyVersionAttribute("1.1.0.0")]
namespace K3ServiceFunc {
    
    
    /// <summary>
    /// _clsServices is the interface the COM object is called through, and its GUID is the
    /// interface ID the runtime queries. clsServices reuses the same GUID, so both names resolve to
    /// one COM interface. The members carry consecutive DispIds, and the same numbers recur on
    /// clsServices___v0 and clsServicesClass, so a late-bound caller reaches the same member
    /// whichever of these types it starts from.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4304)))]
    [System.Runtime.InteropServices.GuidAttribute("5A4BBC47-C1B1-420D-A9ED-A6E0951CDB00")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _clsServices {
        
        /// <summary>
        /// ServiceURL returns a BSTR converted to a managed string. bNeedAlert and strTerminateDate
        /// are ref with In and Out, so the caller's values are sent to the component and whatever
        /// it writes back replaces them after the call. C# still requires both variables to be
        /// assigned first, for example false and an empty string, even when only the results
        /// matter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ServiceURL(
                    [System.Runtime.InteropServices.InAttribute()] short iServiceType, 
                    [System.Runtime.InteropServices.InAttribute()] bool bGUI, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool bNeedAlert, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strTerminateDate);
        
        /// <summary>
        /// ShowServiceStatus takes and returns nothing, so any effect happens inside the component.
        /// Without PreserveSig, a failing HRESULT from it reaches the caller as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowServiceStatus();
        
        /// <summary>
        /// IsServiceEnabled returns a bool and fills the same two ref results as ServiceURL, so one
        /// round trip yields all three values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsServiceEnabled(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool bNeedAlert, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sTermainateDate);
        
        /// <summary>
        /// RemoteAssist has no arguments and returns a 16-bit short, so any value it reports lies
        /// between -32768 and 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short RemoteAssist();
        
        /// <summary>
        /// ServiceWarn returns only a bool; as with every member here that lacks PreserveSig, a COM
        /// failure surfaces as an exception rather than as false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ServiceWarn();
    }
    
    /// <summary>
    /// clsServices___v0 repeats the five members and DispIds of _clsServices under a different
    /// GUID. Casting a COM object to it therefore queries that second interface ID, and the cast
    /// throws InvalidCastException when the object does not answer it.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("9BE6A1C0-1C31-4F3D-9C99-0191ED79F41F")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface clsServices___v0 {
        
        /// <summary>
        /// Declaration order in a ComImport interface fixes the slot each method occupies for
        /// early-bound calls, so members here must not be reordered or new ones inserted between
        /// them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ServiceURL(
                    [System.Runtime.InteropServices.InAttribute()] short iServiceType, 
                    [System.Runtime.InteropServices.InAttribute()] bool bGUI, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool bNeedAlert, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strTerminateDate);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowServiceStatus();
        
        /// <summary>
        /// Same in/out contract as IsServiceEnabled on _clsServices: the two ref arguments are
        /// overwritten by the component on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsServiceEnabled(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool bNeedAlert, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sTermainateDate);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short RemoteAssist();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ServiceWarn();
    }
    
    /// <summary>
    /// clsServices adds no members; it lets C# accept new clsServices(), which the CoClass
    /// attribute turns into creating a clsServicesClass, returned typed as this interface.
    /// </summary>
    [System.Runtime.InteropServices.CoClassAttribute(typeof(clsServicesClass))]
    [System.Runtime.InteropServices.GuidAttribute("5A4BBC47-C1B1-420D-A9ED-A6E0951CDB00")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface clsServices : _clsServices {
    }
    
    /// <summary>
    /// clsServicesClass has no managed body. Its GUID is the class ID handed to COM when an
    /// instance is created, and ClassInterfaceType.None stops the runtime from generating a class
    /// interface for it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CE895183-924F-4E67-896A-1C036BCAB7E6")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class clsServicesClass : _clsServices, clsServices {
        
        /// <summary>
        /// Being virtual extern with InternalCall, these members get their implementation from the
        /// runtime, which forwards each call to the COM object. Signatures and DispIds must stay
        /// identical to the _clsServices members the class implements.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ServiceURL(
                    [System.Runtime.InteropServices.InAttribute()] short iServiceType, 
                    [System.Runtime.InteropServices.InAttribute()] bool bGUI, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool bNeedAlert, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strTerminateDate);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowServiceStatus();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsServiceEnabled(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool bNeedAlert, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sTermainateDate);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern short RemoteAssist();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ServiceWarn();
    }
    
    /// <summary>
    /// __clsAlert is the outgoing interface the alert component calls on its listeners.
    /// __clsAlert_SinkHelper implements it, so the component can call Progross on a sink.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4240)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((System.Int16)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("63C11C42-DFA8-4F48-A648-F3F1B9C4012A")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface __clsAlert {
        
        /// <summary>
        /// PreserveSig means the runtime does not turn a returned failure status into an exception
        /// for this callback. bCancel is In and Out, so a value written by the listener travels
        /// back to the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Progross(
                    [System.Runtime.InteropServices.InAttribute()] double dblPercent, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool bCancel);
    }
    
    /// <summary>
    /// _clsAlert is the callable interface of the alert component; clsAlert shares its GUID, so
    /// both names stand for the same COM interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4304)))]
    [System.Runtime.InteropServices.GuidAttribute("666FF25E-17C9-4377-ADEB-7D58AA9D19AB")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _clsAlert {
        
        /// <summary>
        /// nID is an optional ref int defaulting to -1, so a C# caller of this COM method may omit
        /// it, and the component can overwrite it on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetSubID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] ref int nID);
        
        /// <summary>
        /// GetUsingInfo follows the same optional nID convention as GetSubID and likewise returns a
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetUsingInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] ref int nID);
        
        /// <summary>
        /// strPropsString goes in as a BSTR, and the result comes back as a KFO.Vector interface
        /// pointer. When strFuncName is omitted it is sent as "MobileService", and nID keeps the
        /// optional -1 in/out default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        KFO.Vector GetParasDescInfo(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPropsString, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] ref int nID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFuncName = "MobileService");
        
        /// <summary>
        /// GetResultDescInfo takes the same parameters and defaults as GetParasDescInfo and differs
        /// only in DispId and in what the component returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        KFO.Vector GetResultDescInfo(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPropsString, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] ref int nID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFuncName = "MobileService");
        
        /// <summary>
        /// dctParam is passed as an interface pointer. dctResult is by reference, so the Vector the
        /// caller passed may be replaced by another object after the call; the int return comes
        /// from the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int MobileService(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KFO.Dictionary dctParam, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref KFO.Vector dctResult);
        
        /// <summary>
        /// Results come back through the two optional ref parameters: nErrorCode defaults to -1,
        /// while strDescription is Optional with no declared default value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetErrorInfo(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] ref int nErrorCode, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strDescription);
    }
    
    /// <summary>
    /// ComEventInterface tells the runtime that __clsAlert_Event is the managed event view of the
    /// __clsAlert source interface and that __clsAlert_EventProvider implements it. ComVisible
    /// false keeps this managed-only interface out of COM.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(__clsAlert), typeof(__clsAlert_EventProvider))]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
    public interface __clsAlert_Event {
        
        /// <summary>
        /// Progross appears as an ordinary .NET event, so callers use += and -= instead of handling
        /// connection points themselves.
        /// </summary>
        event __clsAlert_ProgrossEventHandler Progross;
    }
    
    /// <summary>
    /// clsAlert joins the callable interface and the event interface, so one variable from new
    /// clsAlert() gives both the method calls and the Progross event.
    /// </summary>
    [System.Runtime.InteropServices.CoClassAttribute(typeof(clsAlertClass))]
    [System.Runtime.InteropServices.GuidAttribute("666FF25E-17C9-4377-ADEB-7D58AA9D19AB")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface clsAlert : _clsAlert, __clsAlert_Event {
    }
    
    /// <summary>
    /// ComSourceInterfaces lists outgoing interfaces by full type name in a single string. Each
    /// name ends with a null character and the list ends with an extra one; here it names only
    /// __clsAlert.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("08D94D01-2586-48BA-AD36-E374081B2B4C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("K3ServiceFunc.__clsAlert\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class clsAlertClass : _clsAlert, clsAlert, __clsAlert_Event {
        
        /// <summary>
        /// As on clsServicesClass, each extern member below is forwarded to the COM object and must
        /// keep the signature of its _clsAlert counterpart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetSubID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] ref int nID);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetUsingInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] ref int nID);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern KFO.Vector GetParasDescInfo(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPropsString, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] ref int nID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFuncName = "MobileService");
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern KFO.Vector GetResultDescInfo(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPropsString, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] ref int nID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFuncName = "MobileService");
        
        /// <summary>
        /// dctResult is marshaled as an interface in both directions, so the object reference held
        /// by the caller may change across the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int MobileService(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KFO.Dictionary dctParam, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref KFO.Vector dctResult);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetErrorInfo(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] ref int nErrorCode, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strDescription);
        
        /// <summary>
        /// The runtime supplies this extern event's add and remove, reaching
        /// __clsAlert_EventProvider through the ComEventInterface on __clsAlert_Event.
        /// </summary>
        public virtual extern event __clsAlert_ProgrossEventHandler Progross;
    }
    
    /// <summary>
    /// The delegate mirrors __clsAlert.Progross, including ref bCancel, so a handler can change the
    /// flag and have the change passed back to the component.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __clsAlert_ProgrossEventHandler([System.Runtime.InteropServices.InAttribute()] double dblPercent, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool bCancel);
    
    /// <summary>
    /// __clsAlert_SinkHelper is the object COM calls back into. FHidden hides it from type-library
    /// browsers, and ClassInterfaceType.None means COM sees only __clsAlert on it.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class __clsAlert_SinkHelper : __clsAlert {
        
        /// <summary>
        /// Holds the handler this sink forwards to; while it is null, callbacks from the component
        /// are ignored.
        /// </summary>
        public __clsAlert_ProgrossEventHandler m_ProgrossDelegate;
        
        /// <summary>
        /// Finalize passes this value to Unadvise on the connection point, which identifies a
        /// registration by the cookie it was given at advise time, so the value must not change
        /// while the sink is connected.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly creates sinks; each one
        /// starts with no cookie and no handler.
        /// </summary>
        internal __clsAlert_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ProgrossDelegate = null;
        }
        
        /// <summary>
        /// a and b take the positions of dblPercent and bCancel in __clsAlert.Progross, which this
        /// method implements.
        /// </summary>
        public void Progross(double a, ref bool b) {
            // With no handler attached the call returns at once and b keeps the value the
            // component sent, so a component that sends false gets false back.
            if ((this.m_ProgrossDelegate != null)) {
                // b is passed on by ref, so whatever the handler writes to it becomes the value
                // returned to the component.
                this.m_ProgrossDelegate(a, ref b);
            }
        }
    }
    
    /// <summary>
    /// The runtime creates this provider, named by ComEventInterface on __clsAlert_Event, when a
    /// handler is first added to a clsAlert. Each handler gets its own advised sink.
    /// </summary>
    internal sealed partial class __clsAlert_EventProvider {
        
        /// <summary>
        /// Explicit implementation of __clsAlert_Event.Progross; both accessors forward to
        /// add_Progross and remove_Progross, so subscription work happens in those methods.
        /// </summary>
        event __clsAlert_ProgrossEventHandler __clsAlert_Event.Progross {
            add {
                add_Progross(value);
            }
            remove {
                remove_Progross(value);
            }
        }
        
        /// <summary>
        /// Unadvises every sink still attached and releases the connection point. It is cleanup, so
        /// it swallows any error instead of throwing.
        /// </summary>
        public void Finalize() {
            // Locking on the provider keeps this loop from running at the same time as any other
            // code that locks the same instance.
            lock (this) {
                try {
                    // When there is no connection point, there is nothing to unadvise or release,
                    // and the method does nothing.
                    if (m_ConnectionPoint != null) {
                        // The count is read once before the loop, so the loop visits the entries
                        // present at that moment; for example, with three sinks it calls Unadvise
                        // three times.
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++) {
                            // Entries are cast to __clsAlert_SinkHelper. Any other object throws
                            // InvalidCastException, which the catch swallows, ending the loop
                            // before the remaining sinks and the release.
                            __clsAlert_SinkHelper sinkHelper = (__clsAlert_SinkHelper)m_aEventSinkHelpers[index];
                            // Each sink's cookie identifies its own registration. If an Unadvise
                            // call throws, the same catch ends the loop at that point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                        // Reached only after every Unadvise completed. It decrements the runtime
                        // wrapper's reference count on the connection point.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (System.Exception) {
                }
            }
        }
    }
}
