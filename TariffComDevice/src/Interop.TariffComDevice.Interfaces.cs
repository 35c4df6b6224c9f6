using System;
using System.Runtime.InteropServices;

namespace TariffComDevice
{
    /// <summary>
    /// The control's event (source) interface; its Guid is the iid that
    /// __TariffCom_EventProvider.Init looks up. The control declares no events.
    /// </summary>
    [ComImport]
    [Guid("88612241-E0F1-4FA8-B1AB-839EF9D9E285")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __TariffCom
    {
    }

    /// <summary>
    /// The managed event interface of __TariffCom, served by __TariffCom_EventProvider.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(__TariffCom), typeof(__TariffCom_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __TariffCom_Event
    {
    }

    /// <summary>
    /// The coclass interface: `new TariffCom()` creates a TariffComClass.
    /// </summary>
    [ComImport]
    [Guid("0AD2B5FF-8ED1-4194-B4FF-CCD18ECFAA5A")]
    [CoClass(typeof(TariffComClass))]
    public interface TariffCom : _TariffCom, __TariffCom_Event
    {
    }
}
