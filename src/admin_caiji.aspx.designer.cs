public partial class admin_caiji
{
    protected System.Web.UI.WebControls.RadioButtonList bianma;

    protected System.Web.UI.HtmlControls.HtmlInputText ikeywords;

    protected System.Web.UI.HtmlControls.HtmlInputText url;

    protected System.Web.UI.HtmlControls.HtmlInputText t1;

    protected System.Web.UI.HtmlControls.HtmlInputText t2;

    protected System.Web.UI.WebControls.DropDownList classid;

    protected System.Web.UI.HtmlControls.HtmlInputText k1;

    protected System.Web.UI.HtmlControls.HtmlInputText k2;

    protected System.Web.UI.HtmlControls.HtmlInputText s1;

    protected System.Web.UI.HtmlControls.HtmlInputText s2;

    protected System.Web.UI.HtmlControls.HtmlTextArea lv;

    protected System.Web.UI.HtmlControls.HtmlTextArea n1;

    protected System.Web.UI.HtmlControls.HtmlTextArea n2;

    protected System.Web.UI.WebControls.RadioButtonList htmlor;

    protected System.Web.UI.HtmlControls.HtmlInputText infotitle;

    protected System.Web.UI.HtmlControls.HtmlInputText infokeywords;

    protected System.Web.UI.HtmlControls.HtmlTextArea infodescription;

    protected System.Web.UI.WebControls.TextBox infotext;

    protected System.Web.UI.WebControls.Panel Panel1;

    protected System.Web.UI.HtmlControls.HtmlInputHidden webinfo;

    protected System.Web.UI.HtmlControls.HtmlInputHidden idinfo;

    protected System.Web.UI.WebControls.CheckBoxList infokeys;

    protected System.Web.UI.WebControls.DropDownList iurl;

    protected System.Web.UI.HtmlControls.HtmlInputText infotime;

    protected System.Web.UI.HtmlControls.HtmlInputCheckBox xuan;
}
