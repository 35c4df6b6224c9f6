/*
 * Declares the .NET view of a COM control for a tariff device. TariffComClass is a ComImport class
 * whose extern members the runtime forwards to the COM object through the dual interface
 * _TariffCom, with matching DispIds on both. Events come from the source interface __TariffCom.
 * __TariffCom_EventProvider wraps the object as a connection-point container and, after Init runs,
 * holds one connection point and a list for sink helpers. Most methods return a short and take ref
 * arguments that the COM side may rewrite.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TariffComDevice
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM reaches this sink only
    /// through __TariffCom.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __TariffCom_SinkHelper : __TariffCom
    {
        /// <summary>
        /// Connection cookie for this sink, 0 until assigned; being public, code outside the class
        /// reads and writes it directly.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only code in this assembly can create a sink helper.
        /// </summary>
        internal __TariffCom_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    internal sealed class __TariffCom_EventProvider : __TariffCom_Event, IDisposable
    {
        /// <summary>
        /// Set by the constructor; every later lookup goes through it.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Must run before m_ConnectionPoint or m_aEventSinkHelpers is read, since both stay null
        /// until then.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint ucomiConnectionPoint = null;
            // Guid(byte[]) needs exactly 16 bytes and reads the first three fields little-endian.
            Guid iid = new Guid(new byte[16]
             {
               65,
               34,
               97,
               136,
               241,
               224,
               168,
               79,
               177,
               171,
               131,
               158,
               249,
               217,
               226,
               133
             });
            // A failing HRESULT surfaces as a COMException, so neither field below is set if the
            // lookup fails.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out ucomiConnectionPoint);
            this.m_ConnectionPoint = ucomiConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The cast throws InvalidCastException when the object does not expose
        /// IConnectionPointContainer; no connection point is looked up here.
        /// </summary>
        public __TariffCom_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) container;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// ComImport with this Guid makes construction a COM activation of that CLSID. The
    /// ComSourceInterfaces string is a null-separated list ended by a doubled null.
    /// </summary>
    [Guid("CF1E5478-95E0-441C-86E9-4730100F1D74")]
    [ComSourceInterfaces("TariffComDevice.__TariffCom\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FControl)]
    [ComImport]
    public class TariffComClass : _TariffCom, TariffCom, __TariffCom_Event
    {
        /// <summary>
        /// Explicit implementation of the interface's first member, without a DispId and not public
        /// on the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _TariffCom._VtblGap7_482();

        /// <summary>
        /// The VARIANT result arrives boxed as object; tariff is passed by reference and may come
        /// back changed.
        /// </summary>
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ActiveEnergy([In, Out] ref short tariff);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        public virtual extern short getRelayState([In, Out] ref short relayNo);

        /// <summary>
        /// Address is an optional VARIANT; a caller that omits it passes (short)254.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        public virtual extern short ChangePassword([In, Out, MarshalAs(UnmanagedType.BStr)] ref string myPasswd, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short givePassword([In, Out, MarshalAs(UnmanagedType.BStr)] ref string myPasswd, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        /// <summary>
        /// tariffData is marshaled as a SAFEARRAY, and both it and tariffLen are by-reference, so
        /// the call may rewrite either.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        public virtual extern short SetIntervals([In, Out] ref Array tariffData, [In, Out] ref int tariffLen, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        /// <summary>
        /// Same shape as SetIntervals: the caller supplies the array and length, then reads both
        /// back after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        public virtual extern short ReadIntervals([In, Out] ref Array tariffData, [In, Out] ref int tariffLen, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        /// <summary>
        /// Takes no Address, unlike the setters; the BSTR result becomes a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string readDateTime();

        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short SetDateTime([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sDateTime, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        /// <summary>
        /// Same signature as SetDateTime; only the DispId tells the two calls apart.
        /// </summary>
        [DispId(1610809374)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short SetDateTimeStd([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sDateTime, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        /// <summary>
        /// mode travels as a single byte by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        public virtual extern short LockMeter([In, Out] ref byte mode, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        public virtual extern short cmd_ReqUD2();

        [DispId(1610809385)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short closePort();
    }

    /// <summary>
    /// FDual lets callers bind by vtable or through IDispatch; FDispatchable marks it as derived
    /// from IDispatch.
    /// </summary>
    [ComImport]
    [Guid("0AD2B5FF-8ED1-4194-B4FF-CCD18ECFAA5A")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _TariffCom
    {
        /// <summary>
        /// Vtable slots of a ComImport interface follow declaration order, so moving or removing
        /// this member shifts every later method's slot.
        /// </summary>
        [SpecialName]
        void _VtblGap7_482();

        /// <summary>
        /// DispIds here must equal those on TariffComClass; late-bound calls find methods by them.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object ActiveEnergy([In, Out] ref short tariff);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        short getRelayState([In, Out] ref short relayNo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        short ChangePassword([In, Out, MarshalAs(UnmanagedType.BStr)] ref string myPasswd, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        short givePassword([In, Out, MarshalAs(UnmanagedType.BStr)] ref string myPasswd, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        short SetIntervals([In, Out] ref Array tariffData, [In, Out] ref int tariffLen, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        [DispId(1610809371)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short ReadIntervals([In, Out] ref Array tariffData, [In, Out] ref int tariffLen, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        [DispId(1610809372)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string readDateTime();

        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short SetDateTime([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sDateTime, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        [DispId(1610809374)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short SetDateTimeStd([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sDateTime, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        [DispId(1610809375)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short LockMeter([In, Out] ref byte mode, [Optional, In, Out, DefaultParameterValue((short)254), MarshalAs(UnmanagedType.Struct)] ref object Address);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        short cmd_ReqUD2();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809385)]
        short closePort();
    }
}
