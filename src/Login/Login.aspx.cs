/*
 * Handles the login button by issuing a forms-authentication cookie and then redirecting the
 * browser. The click handler builds a 30-minute, non-persistent ticket, encrypts it into the forms
 * cookie, and sends the user to ReturnUrl only if IsLocalUrl accepts it, otherwise to
 * Welcome.aspx. OnInit wires the click and load handlers before the base page runs its init.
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

namespace Login
{
  /// <summary>
  /// Summary description for TWebForm1.
  /// </summary>
  [TUnitName("Login")]
  public class TWebForm1 : Page
  {
    protected Button Button1;

    private void InitializeComponent()
    {    
      this.Button1.Click += new EventHandler(Button1_Click);
      this.Load += new EventHandler(Page_Load);
    }

    private void Button1_Click(object sender, EventArgs e)
    {
      // The ticket is always issued to the fixed name "user" with fixed user data, valid from now
      // for 30 minutes; isPersistent is false.
      FormsAuthenticationTicket FAT = new FormsAuthenticationTicket(1,"user",
      DateTime.Now, DateTime.Now.AddMinutes(30), false, "user@mail.example",
      FormsAuthentication.FormsCookiePath);
      HttpCookie AC;
    
      string Encrypted_Ticket = FormsAuthentication.Encrypt(FAT);
    
      // No Expires value is set on the cookie, so the browser keeps it only for the current
      // session.
      AC = new HttpCookie(FormsAuthentication.FormsCookieName, 
        Encrypted_Ticket);
    
      Response.Cookies.Add(AC);
    
      string ReturnPage = Request.Params["ReturnUrl"];
    
      // IsNullOrEmpty must run first, because IsLocalUrl reads url[0] and would throw on an empty
      // string.
      if (!System.String.IsNullOrEmpty(ReturnPage) && IsLocalUrl(ReturnPage))
      {
        Response.Redirect(ReturnPage); //Redirect to the requested URL
      }
      else
      {					
        Response.Redirect("Welcome.aspx");  //No URL. Just an .aspx page.
      }
    }

    private static bool IsLocalUrl(string url)
    {
      if (char.IsWhiteSpace(url[0]) || char.IsControl(url[0]))
        return false;
      // A lone "/" or a rooted path such as "/a" passes. "//host" and "/\host" fail, since
      // browsers can read them as pointing to another host.
      if (url[0] == '/')
        return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
      int end = url.IndexOfAny(new char[] { '/', '?', '#' });
      string head = end < 0 ? url : url.Substring(0, end);
      // The head is the text before the first '/', '?' or '#'. A ':' there marks a scheme, and a
      // '\' there could be taken as a path separator, so either one rejects the URL.
      return head.IndexOf(':') < 0 && head.IndexOf('\\') < 0;
    }

    private void Page_Load(object sender, EventArgs e)
    {
    }

    protected override void OnInit(EventArgs e)
    {
      // Requires Button1 to be non-null at this point; the subscriptions are made before
      // base.OnInit raises the page's Init event.
      InitializeComponent();
      base.OnInit(e);
    }

    static TWebForm1()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Login.Units.Login).TypeHandle);
    }

    public TWebForm1()
    {
    }

    [CLSCompliant(false), ComVisible(false)]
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
