/*
 * Defines the OLECMD struct, which pairs a command ID with its OLECMDF status bits, together with
 * the OLE enums used for command, container, moniker and key-modifier values. Several enums carry
 * alias members, such as CTRL equal to CONTROL, that share a value so either name can be used.
 */
using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
	public struct OLECMD
	{
		/// <summary>
		/// Both fields marshal as 32-bit unsigned values, so the struct matches the native
		/// eight-byte layout.
		/// </summary>
		[MarshalAs(UnmanagedType.U4)]
			public int cmdID;
		[MarshalAs(UnmanagedType.U4)]
			public OLECMDF cmdf;
	}

	[Flags]
		public enum OLECONTF
	{
		EMBEDDINGS		  = 1,
		LINKS			  = 2,
		OTHERS			  = 4,
		ONLYUSER		  = 8,
		ONLYIFRUNNING	  = 16
	}

	public enum OLECMDEXECOPT
	{
		DoDefault		=0,
		PromptUser		=1,
		DontPromptUser	=2,
		OLECMDEXECOPT_DONTPROMPTUSER = DontPromptUser,
		ShowHelp		=3
	}

	[Flags]
		public enum OLECMDF
	{
		Supported			 = 1,
		Enabled				 = 2,
		Latched				 = 4,
		OLECMDF_LATCHED = Latched,
		Ninched				 = 8,
		Invisible			 = 16,    
		DefHideOnCtxMenu     = 32
	}

	public enum OLECMDTEXTF
	{
		None   = 0,
		OLECMDTEXTF_NONE = None,
		Name   = 1,
		Status = 2
	}

	public enum OLEGETMONIKER
	{
		ONLYIFTHERE		=1,
		FORCEASSIGN		=2,
		UNASSIGN		=3,
		TEMPFORUSER		=4
	}

	public enum OLEVERBATTRIB
	{
		OLEVERBATTRIB_NEVERDIRTIES		=1,
		OLEVERBATTRIB_ONCONTAINERMENU	=2
	}

	public enum OLEWHICHMK
	{
		CONTAINER =1,
		OBJREL    =2,
		OBJFULL   =3
	}

	[Flags]
		public enum KEYMODIFIERS
	{
		SHIFT   = 1,
		CONTROL = 2,
		CTRL    = CONTROL,
		ALT	    = 4
	}

	[Flags]
		public enum XFORMCOORDS
	{
		POSITION			 =1,
		SIZE				 =2,
		HIMETRICTOCONTAINER  =4,
		CONTAINERTOHIMETRIC  =8,
		EVENTCOMPAT		     =16
	}
}
