/*
 * Shows the signed-in user's forms-authentication name and ticket user data on the welcome page.
 * Page_Load reads both from the FormsIdentity of the current request and writes them into two
 * labels. The static constructor runs the Welcome unit's class constructor, and the nested
 * metaclass supplies a shared Instance that can create new pages.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Welcome
{
  /// <summary>
  /// Summary description for TWebForm1.
  /// </summary>
  [TUnitName("Welcome")]
  public class TWebForm1 : Page
  {
    protected Label Label1;
    protected Label lbName;
    protected Label lb;
    protected Label lbUserData;

    private void InitializeComponent()
    {    
      this.Load += new EventHandler(Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
      // The cast requires the request's identity to be a FormsIdentity; any other identity type
      // throws InvalidCastException here. For the ticket issued by the login page, lbName shows
      // "user" and lbUserData shows that ticket's user data string.
      FormsIdentity FI = (FormsIdentity)User.Identity;
      lbName.Text = FI.Name;   
       lbUserData.Text = FI.Ticket.UserData;
    }

    protected override void OnInit(EventArgs e)
    {
      // Hooks Page_Load before base.OnInit runs, so the handler is in place when the page later
      // raises Load. Label1 and lb are never set by this code.
      InitializeComponent();
      base.OnInit(e);
    }

    static TWebForm1()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Welcome.Units.Welcome).TypeHandle);
    }

    public TWebForm1()
    {
    }

    [ComVisible(false), CLSCompliant(false)]
    public class MetaTWebForm1 : Borland.Delphi.a
    {

      public static TWebForm1.MetaTWebForm1 Instance;

      public MetaTWebForm1()
      {
        FInstanceTypeHandle = typeof(TWebForm1).TypeHandle;
      }

      static MetaTWebForm1()
      {
        Instance = new TWebForm1.MetaTWebForm1();
        RuntimeHelpers.RunClassConstructor(typeof(TWebForm1).TypeHandle);
      }

      public virtual object __n44d8890f883820620ec58307()
      {
        return new TWebForm1();
      }
    }
  }
}
