/*
 * Declares a COM control's dispatch interface, its coclass interface and the class that COM
 * creates for it. Calls made on either FXCTL or FXCTLClass resolve to the _DFXCTL member of the
 * same name and are sent to the control by DispId. Strings cross as BSTRs, and each FX6_ method
 * returns a short. The control's events reach .NET through _DFXCTLEvents_Event, which both FXCTL
 * and FXCTLClass inherit, so handlers can be added on either type.
 */
namespace FXCTLLib
{
   using System.Runtime.InteropServices;
   using System.Runtime.CompilerServices;




   /// <summary>
   /// Dispatch interface, so every call goes through IDispatch::Invoke by DispId.
   /// Changing a DispId here breaks the call at run time, not at compile time.
   /// </summary>
   [ TypeLibType ( TypeLibTypeFlags . FDispatchable ) ]

   [ ComImport ( ) ]

   [ Guid ( "22DDB41D-485D-45E9-B12C-071AAE1AA10B" ) ]

   [ InterfaceType ( ComInterfaceType . InterfaceIsIDispatch ) ]

   public interface _DFXCTL
   {
      /// <summary>
      /// -552 is the standard OLE DISPID reserved for AboutBox. Every other member here uses a
      /// DispId from 1 to 13, one per method, with no gaps.
      /// </summary>
      [ DispId ( -552 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      void AboutBox ( ) ;

      [ DispId ( 1 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_NewFile ( ) ;

      [ DispId ( 2 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_OpenFile ( ) ;

      /// <summary>
      /// The string is marshalled as a BSTR, so a null string reaches the control as a null BSTR
      /// rather than as an empty one.
      /// </summary>
      [ DispId ( 3 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_LoadFile ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvFilename ) ;

      [ DispId ( 4 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_Recover ( ) ;

      /// <summary>
      /// Both arguments go in this order by value. pvShowMsg is a 16-bit short, so an int variable
      /// needs an explicit cast, while an int constant in the short range converts on its own.
      /// </summary>
      [ DispId ( 5 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_SaveAs ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvFilename , short pvShowMsg ) ;

      [ DispId ( 6 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_Save ( ) ;

      [ DispId ( 7 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_SendCommand ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvCommand ) ;

      [ DispId ( 8 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_SetESC ( ) ;

      [ DispId ( 9 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_SendKey ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvKeyCode ) ;

      [ DispId ( 10 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_SendChar ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvCharCode ) ;

      /// <summary>
      /// The index and the result are both shorts, so no index above 32767 can be passed or
      /// returned through this call.
      /// </summary>
      [ DispId ( 11 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_SetActiveView ( short pvViewIndex ) ;

      [ DispId ( 12 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_GetActiveView ( ) ;

      [ DispId ( 13 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      short FX6_GetViewGlobalIndex ( short pvViewLocalIndex ) ;

   }

   /// <summary>
   /// The coclass interface: new FXCTL ( ) creates FXCTLClass, the control itself.
   /// </summary>
   [ CoClass ( typeof ( FXCTLClass ) ) ]

   [ ComImport ( ) ]

   [ Guid ( "22DDB41D-485D-45E9-B12C-071AAE1AA10B" ) ]

   public interface FXCTL : _DFXCTL , _DFXCTLEvents_Event
   {
   }

   /// <summary>
   /// ClassInterfaceType.None gives the class no interface of its own, so COM reaches it only
   /// through the interfaces it lists. ComSourceInterfaces takes a null-separated list of interface
   /// names and here names only _DFXCTLEvents as the source of events. The Guid is the class ID
   /// that COM activates when new FXCTL() runs. It differs from the interface Guid above, which
   /// FXCTL shares with _DFXCTL so that asking the object for FXCTL asks the control for its
   /// dispatch interface.
   /// </summary>
   [ ClassInterface ( ClassInterfaceType . None ) ]

   [ ComSourceInterfaces ( "FXCTLLib._DFXCTLEvents\0\0" ) ]

   [ TypeLibType ( ( short ) 38 ) ]

   [ ComImport ( ) ]

   [ Guid ( "56D9D6B0-D89A-48FF-B051-4EA30F779779" ) ]

   public class FXCTLClass : _DFXCTL, FXCTL, _DFXCTLEvents_Event
   {
      /// <summary>
      /// Each extern member here implements the _DFXCTL member of the same name and carries the
      /// same DispId. Changing a DispId therefore means changing it both here and in _DFXCTL.
      /// </summary>
      [ DispId ( -552 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual void AboutBox ( ) ;

      [ DispId ( 1 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_NewFile ( ) ;

      [ DispId ( 2 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_OpenFile ( ) ;

      [ DispId ( 3 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_LoadFile ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvFilename ) ;

      [ DispId ( 4 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_Recover ( ) ;

      [ DispId ( 5 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_SaveAs ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvFilename , short pvShowMsg ) ;

      [ DispId ( 6 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_Save ( ) ;

      [ DispId ( 7 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_SendCommand ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvCommand ) ;

      [ DispId ( 8 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_SetESC ( ) ;

      [ DispId ( 9 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_SendKey ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvKeyCode ) ;

      [ DispId ( 10 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_SendChar ( [ MarshalAs ( UnmanagedType . BStr ) ] string pvCharCode ) ;

      [ DispId ( 11 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_SetActiveView ( short pvViewIndex ) ;

      [ DispId ( 12 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_GetActiveView ( ) ;

      [ DispId ( 13 ) ]

      [ MethodImpl ( MethodImplOptions . PreserveSig | MethodImplOptions . InternalCall ) ]

      extern public virtual short FX6_GetViewGlobalIndex ( short pvViewLocalIndex ) ;

      /// <summary>
      /// The events have no body and no DispId here. Adding or removing a handler goes through
      /// _DFXCTLEvents_Event and the event provider it names, which ties each event to the
      /// _DFXCTLEvents method of the same name.
      /// </summary>
      extern public virtual event _DFXCTLEvents_FX6ev_WriteTextEventHandler FX6ev_WriteText ;

      extern public virtual event _DFXCTLEvents_FX6ev_SetXKoordinateEventHandler FX6ev_SetXKoordinate ;

      extern public virtual event _DFXCTLEvents_FX6ev_SetYKoordinateEventHandler FX6ev_SetYKoordinate ;

      extern public virtual event _DFXCTLEvents_FX6ev_SetZKoordinateEventHandler FX6ev_SetZKoordinate ;

      extern public virtual event _DFXCTLEvents_FX6ev_WriteOptionsEventHandler FX6ev_WriteOptions ;

   }
}
