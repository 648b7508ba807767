/*
 * Forwards select-element events, each arriving as a parameterless call, to a delegate held in a
 * matching field, with one field per method. Each void method calls its delegate only when one is
 * set and otherwise does nothing. Each bool method returns false when its delegate is unset and
 * otherwise returns whatever the delegate returns, so to the caller an absent handler looks the
 * same as a handler that returns false. The internal constructor starts every delegate field at
 * null and m_dwCookie at zero, so a fresh instance forwards nothing until delegates are assigned.
 * ClassInterfaceType.None stops COM interop from generating a class interface, and FHidden marks
 * the type as hidden in a type library. The event methods share no state beyond their own fields
 * and can be called in any order.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
  using System.Runtime.InteropServices;

  [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed partial class HTMLSelectElementEvents_SinkHelper
  {
    /// <summary>
    /// A void event has no result to report, so when no delegate is set the call is simply dropped.
    /// </summary>
    public void ondragleave()
    {
      // Calling a null delegate throws NullReferenceException, so the null check is what makes an
      // unhandled event harmless.
      if (this.m_ondragleaveDelegate != null)
      {
        this.m_ondragleaveDelegate();
      }
    }

    /// <summary>
    /// The &amp;&amp; short-circuits, so the delegate runs only when it is non-null. For example,
    /// with no delegate this returns false, and with a delegate that returns true it returns true.
    /// </summary>
    public bool ondrop()
    {
      return ((this.m_ondropDelegate != null) && this.m_ondropDelegate());
    }

    /// <summary>
    /// onbeforecut and oncut read separate fields, so a delegate set for one leaves the other
    /// returning false.
    /// </summary>
    public bool onbeforecut()
    {
      return ((this.m_onbeforecutDelegate != null) && this.m_onbeforecutDelegate());
    }

    public bool oncut()
    {
      return ((this.m_oncutDelegate != null) && this.m_oncutDelegate());
    }

    public bool onbeforecopy()
    {
      return ((this.m_onbeforecopyDelegate != null) && this.m_onbeforecopyDelegate());
    }

    public bool oncopy()
    {
      return ((this.m_oncopyDelegate != null) && this.m_oncopyDelegate());
    }

    public bool onbeforepaste()
    {
      return ((this.m_onbeforepasteDelegate != null) && this.m_onbeforepasteDelegate());
    }

    public bool onpaste()
    {
      return ((this.m_onpasteDelegate != null) && this.m_onpasteDelegate());
    }

    /// <summary>
    /// Nothing here catches exceptions, so an exception thrown by the delegate goes straight back
    /// to whoever raised the event.
    /// </summary>
    public bool oncontextmenu()
    {
      return ((this.m_oncontextmenuDelegate != null) && this.m_oncontextmenuDelegate());
    }

    /// <summary>
    /// For void events the caller sees no difference between a set and an unset delegate apart from
    /// the delegate's own side effects.
    /// </summary>
    public void onrowsdelete()
    {
      if (this.m_onrowsdeleteDelegate != null)
      {
        this.m_onrowsdeleteDelegate();
      }
    }

    public void onrowsinserted()
    {
      if (this.m_onrowsinsertedDelegate != null)
      {
        this.m_onrowsinsertedDelegate();
      }
    }

    public void oncellchange()
    {
      if (this.m_oncellchangeDelegate != null)
      {
        this.m_oncellchangeDelegate();
      }
    }

    public void onreadystatechange()
    {
      if (this.m_onreadystatechangeDelegate != null)
      {
        this.m_onreadystatechangeDelegate();
      }
    }

    public void onbeforeeditfocus()
    {
      if (this.m_onbeforeeditfocusDelegate != null)
      {
        this.m_onbeforeeditfocusDelegate();
      }
    }

    public void onlayoutcomplete()
    {
      if (this.m_onlayoutcompleteDelegate != null)
      {
        this.m_onlayoutcompleteDelegate();
      }
    }

    public void onpage()
    {
      if (this.m_onpageDelegate != null)
      {
        this.m_onpageDelegate();
      }
    }

    /// <summary>
    /// The before-variant returns bool while ondeactivate further down is void, so only this stage
    /// can pass a handler's answer back to the caller.
    /// </summary>
    public bool onbeforedeactivate()
    {
      return ((this.m_onbeforedeactivateDelegate != null) && this.m_onbeforedeactivateDelegate());
    }

    public bool onbeforeactivate()
    {
      return ((this.m_onbeforeactivateDelegate != null) && this.m_onbeforeactivateDelegate());
    }

    public void onmove()
    {
      if (this.m_onmoveDelegate != null)
      {
        this.m_onmoveDelegate();
      }
    }

    public bool oncontrolselect()
    {
      return ((this.m_oncontrolselectDelegate != null) && this.m_oncontrolselectDelegate());
    }

    /// <summary>
    /// The start of a move returns bool and onmoveend is void, which follows the same split as the
    /// activate pair.
    /// </summary>
    public bool onmovestart()
    {
      return ((this.m_onmovestartDelegate != null) && this.m_onmovestartDelegate());
    }

    public void onmoveend()
    {
      if (this.m_onmoveendDelegate != null)
      {
        this.m_onmoveendDelegate();
      }
    }

    /// <summary>
    /// onresizestart can report a result, while onresizeend and onresize only run their delegates.
    /// </summary>
    public bool onresizestart()
    {
      return ((this.m_onresizestartDelegate != null) && this.m_onresizestartDelegate());
    }

    public void onresizeend()
    {
      if (this.m_onresizeendDelegate != null)
      {
        this.m_onresizeendDelegate();
      }
    }

    public void onmouseenter()
    {
      if (this.m_onmouseenterDelegate != null)
      {
        this.m_onmouseenterDelegate();
      }
    }

    public void onmouseleave()
    {
      if (this.m_onmouseleaveDelegate != null)
      {
        this.m_onmouseleaveDelegate();
      }
    }

    /// <summary>
    /// Among the mouse methods only onmousewheel returns bool, so only its delegate's answer
    /// reaches the caller. onmouseenter, onmouseleave, onmouseover, onmouseout, onmousemove,
    /// onmousedown and onmouseup discard nothing because they return nothing.
    /// </summary>
    public bool onmousewheel()
    {
      return ((this.m_onmousewheelDelegate != null) && this.m_onmousewheelDelegate());
    }

    public void onactivate()
    {
      if (this.m_onactivateDelegate != null)
      {
        this.m_onactivateDelegate();
      }
    }

    public void ondeactivate()
    {
      if (this.m_ondeactivateDelegate != null)
      {
        this.m_ondeactivateDelegate();
      }
    }

    public void onfocusin()
    {
      if (this.m_onfocusinDelegate != null)
      {
        this.m_onfocusinDelegate();
      }
    }

    public void onfocusout()
    {
      if (this.m_onfocusoutDelegate != null)
      {
        this.m_onfocusoutDelegate();
      }
    }

    /// <summary>
    /// onchange is void, so a delegate here cannot pass a result back for the selection change.
    /// </summary>
    public void onchange()
    {
      if (this.m_onchangeDelegate != null)
      {
        this.m_onchangeDelegate();
      }
    }

    public bool onhelp()
    {
      return ((this.m_onhelpDelegate != null) && this.m_onhelpDelegate());
    }

    /// <summary>
    /// onclick and ondblclick return their delegate's result, while the mousedown and mouseup calls
    /// that come before them are void.
    /// </summary>
    public bool onclick()
    {
      return ((this.m_onclickDelegate != null) && this.m_onclickDelegate());
    }

    public bool ondblclick()
    {
      return ((this.m_ondblclickDelegate != null) && this.m_ondblclickDelegate());
    }

    /// <summary>
    /// onkeypress returns bool, but onkeydown and onkeyup are void, so only the keypress delegate's
    /// answer is passed back.
    /// </summary>
    public bool onkeypress()
    {
      return ((this.m_onkeypressDelegate != null) && this.m_onkeypressDelegate());
    }

    public void onkeydown()
    {
      if (this.m_onkeydownDelegate != null)
      {
        this.m_onkeydownDelegate();
      }
    }

    public void onkeyup()
    {
      if (this.m_onkeyupDelegate != null)
      {
        this.m_onkeyupDelegate();
      }
    }

    public void onmouseout()
    {
      if (this.m_onmouseoutDelegate != null)
      {
        this.m_onmouseoutDelegate();
      }
    }

    public void onmouseover()
    {
      if (this.m_onmouseoverDelegate != null)
      {
        this.m_onmouseoverDelegate();
      }
    }

    public void onmousemove()
    {
      if (this.m_onmousemoveDelegate != null)
      {
        this.m_onmousemoveDelegate();
      }
    }

    public void onmousedown()
    {
      if (this.m_onmousedownDelegate != null)
      {
        this.m_onmousedownDelegate();
      }
    }

    public void onmouseup()
    {
      if (this.m_onmouseupDelegate != null)
      {
        this.m_onmouseupDelegate();
      }
    }

    public bool onselectstart()
    {
      return ((this.m_onselectstartDelegate != null) && this.m_onselectstartDelegate());
    }

    public void onfilterchange()
    {
      if (this.m_onfilterchangeDelegate != null)
      {
        this.m_onfilterchangeDelegate();
      }
    }

    public bool ondragstart()
    {
      return ((this.m_ondragstartDelegate != null) && this.m_ondragstartDelegate());
    }

    /// <summary>
    /// onbeforeupdate and onerrorupdate return the delegate's result, while onafterupdate, the step
    /// between them, is void.
    /// </summary>
    public bool onbeforeupdate()
    {
      return ((this.m_onbeforeupdateDelegate != null) && this.m_onbeforeupdateDelegate());
    }

    public void onafterupdate()
    {
      if (this.m_onafterupdateDelegate != null)
      {
        this.m_onafterupdateDelegate();
      }
    }

    public bool onerrorupdate()
    {
      return ((this.m_onerrorupdateDelegate != null) && this.m_onerrorupdateDelegate());
    }

    /// <summary>
    /// onrowexit reports a result and onrowenter does not, so the two row events take different
    /// delegate shapes.
    /// </summary>
    public bool onrowexit()
    {
      return ((this.m_onrowexitDelegate != null) && this.m_onrowexitDelegate());
    }

    public void onrowenter()
    {
      if (this.m_onrowenterDelegate != null)
      {
        this.m_onrowenterDelegate();
      }
    }

    public void ondatasetchanged()
    {
      if (this.m_ondatasetchangedDelegate != null)
      {
        this.m_ondatasetchangedDelegate();
      }
    }

    public void ondataavailable()
    {
      if (this.m_ondataavailableDelegate != null)
      {
        this.m_ondataavailableDelegate();
      }
    }

    public void ondatasetcomplete()
    {
      if (this.m_ondatasetcompleteDelegate != null)
      {
        this.m_ondatasetcompleteDelegate();
      }
    }

    public void onlosecapture()
    {
      if (this.m_onlosecaptureDelegate != null)
      {
        this.m_onlosecaptureDelegate();
      }
    }

    public void onpropertychange()
    {
      if (this.m_onpropertychangeDelegate != null)
      {
        this.m_onpropertychangeDelegate();
      }
    }

    public void onscroll()
    {
      if (this.m_onscrollDelegate != null)
      {
        this.m_onscrollDelegate();
      }
    }

    public void onfocus()
    {
      if (this.m_onfocusDelegate != null)
      {
        this.m_onfocusDelegate();
      }
    }

    public void onblur()
    {
      if (this.m_onblurDelegate != null)
      {
        this.m_onblurDelegate();
      }
    }

    public void onresize()
    {
      if (this.m_onresizeDelegate != null)
      {
        this.m_onresizeDelegate();
      }
    }

    /// <summary>
    /// ondrag, ondragenter and ondragover return bool, while ondragend and ondragleave are void. A
    /// drag handler set on one of these fields does not affect the others.
    /// </summary>
    public bool ondrag()
    {
      return ((this.m_ondragDelegate != null) && this.m_ondragDelegate());
    }

    public void ondragend()
    {
      if (this.m_ondragendDelegate != null)
      {
        this.m_ondragendDelegate();
      }
    }

    public bool ondragenter()
    {
      return ((this.m_ondragenterDelegate != null) && this.m_ondragenterDelegate());
    }

    public bool ondragover()
    {
      return ((this.m_ondragoverDelegate != null) && this.m_ondragoverDelegate());
    }

    /// <summary>
    /// Being internal, this constructor can only be called from inside the assembly, or from
    /// assemblies it grants internal access to.
    /// </summary>
    internal HTMLSelectElementEvents_SinkHelper()
    {
      // The cookie starts at zero. Nothing in the event methods reads or changes it.
      this.m_dwCookie = 0;
      // Every delegate field starts at null here, so each void method starts as a no-op and each
      // bool method starts by returning false until its delegate is assigned.
      this.m_ondragleaveDelegate = null;
      this.m_ondropDelegate = null;
      this.m_onbeforecutDelegate = null;
      this.m_oncutDelegate = null;
      this.m_onbeforecopyDelegate = null;
      this.m_oncopyDelegate = null;
      this.m_onbeforepasteDelegate = null;
      this.m_onpasteDelegate = null;
      this.m_oncontextmenuDelegate = null;
      this.m_onrowsdeleteDelegate = null;
      this.m_onrowsinsertedDelegate = null;
      this.m_oncellchangeDelegate = null;
      this.m_onreadystatechangeDelegate = null;
      this.m_onbeforeeditfocusDelegate = null;
      this.m_onlayoutcompleteDelegate = null;
      this.m_onpageDelegate = null;
      this.m_onbeforedeactivateDelegate = null;
      this.m_onbeforeactivateDelegate = null;
      this.m_onmoveDelegate = null;
      this.m_oncontrolselectDelegate = null;
      this.m_onmovestartDelegate = null;
      this.m_onmoveendDelegate = null;
      this.m_onresizestartDelegate = null;
      this.m_onresizeendDelegate = null;
      this.m_onmouseenterDelegate = null;
      this.m_onmouseleaveDelegate = null;
      this.m_onmousewheelDelegate = null;
      this.m_onactivateDelegate = null;
      this.m_ondeactivateDelegate = null;
      this.m_onfocusinDelegate = null;
      this.m_onfocusoutDelegate = null;
      // The onchange field is reset like the rest, so a new instance does not forward selection
      // changes until a delegate is stored.
      this.m_onchangeDelegate = null;
      this.m_onhelpDelegate = null;
      this.m_onclickDelegate = null;
      this.m_ondblclickDelegate = null;
      this.m_onkeypressDelegate = null;
      this.m_onkeydownDelegate = null;
      this.m_onkeyupDelegate = null;
      this.m_onmouseoutDelegate = null;
      this.m_onmouseoverDelegate = null;
      this.m_onmousemoveDelegate = null;
      this.m_onmousedownDelegate = null;
      this.m_onmouseupDelegate = null;
      this.m_onselectstartDelegate = null;
      this.m_onfilterchangeDelegate = null;
      this.m_ondragstartDelegate = null;
      this.m_onbeforeupdateDelegate = null;
      this.m_onafterupdateDelegate = null;
      this.m_onerrorupdateDelegate = null;
      this.m_onrowexitDelegate = null;
      this.m_onrowenterDelegate = null;
      this.m_ondatasetchangedDelegate = null;
      this.m_ondataavailableDelegate = null;
      this.m_ondatasetcompleteDelegate = null;
      this.m_onlosecaptureDelegate = null;
      this.m_onpropertychangeDelegate = null;
      this.m_onscrollDelegate = null;
      this.m_onfocusDelegate = null;
      this.m_onblurDelegate = null;
      this.m_onresizeDelegate = null;
      this.m_ondragDelegate = null;
      this.m_ondragendDelegate = null;
      this.m_ondragenterDelegate = null;
      // This is the last field in the list. An event method added above needs its own field reset
      // here too, so the rule that every field starts null still holds.
      this.m_ondragoverDelegate = null;
    }
  }
}
