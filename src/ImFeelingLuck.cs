using WindowsLive.Writer.Api;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System;
using System.Net;

namespace ImFeelingLucky
{   
    [WriterPlugin("6f118092-6d49-4e5c-8688-2cf6273bc502", 
        "Insert I'm Feeling Lucky",
        Description="Let's you put a Google I'm Feeling Lucky link into your blog", 
        HasEditableOptions = true, 
        PublisherUrl="http://publisher.example/", 
        ImagePath = "google.gif")]

    [InsertableContentSource("I'm Feeling Lucky Link")]
    public class FeelingLucky : ContentSource
    {            
        /// <summary>
        /// Settings read through this instance reflect the stored options each time a property is
        /// read, so changes made in the options form apply to later inserts.
        /// </summary>
        PluginSettings m_defaultsettings;

        public override void Initialize(IProperties pluginOptions)
        {
            base.Initialize(pluginOptions);
            m_defaultsettings = new PluginSettings(pluginOptions);
        }

        public override void EditOptions(IWin32Window dialogOwner)
        {
            // A fresh wrapper over the same Options store, so the form's edits are saved where
            // m_defaultsettings reads them.
            PluginSettings settings = new PluginSettings(base.Options);
            using (frmOptions options = new frmOptions(settings))
            {
                options.ShowDialog();
            }//using
        }
        public override DialogResult CreateContent(IWin32Window dialogOwner, ref string newContent)
        {  
            // newContent is a string of the user highlight, this strips all HTML formatting off the highlight to make the URL friendly
            string strViewSourceContent = Regex.Replace(newContent, @"<(.|\n)*?>", string.Empty);
            
            //this if statement just stops the formatting from getting stripped off again in the frmFeelingLucky form
            if (!m_defaultsettings.LeaveFormatting)
                newContent = strViewSourceContent;

            // An empty selection, or one that was only tags when formatting is stripped, skips
            // auto-insert and opens the dialog instead.
            if (m_defaultsettings.AutoInsert && newContent != "")
            {
                string strTarget="";
                string strURLText = newContent;
                if (m_defaultsettings.OpenInNewWindow)
                {
                    strTarget=" target=\"_blank\"";
                }

                // The query uses the tag-stripped text while the link text may keep its tags. For
                // "<b>cat</b>" with LeaveFormatting on, the href holds q=cat and the anchor shows
                // <b>cat</b>. The query text has its HTML entities decoded and is then URL encoded.
                newContent = string.Format("<a href=\"http://www.google.com/search?btnI=I'm Feeling Lucky&q={0}\"{1}>{2}</a>", Uri.EscapeDataString(WebUtility.HtmlDecode(strViewSourceContent)), strTarget, strURLText);
                return DialogResult.OK;
            }
            else
            {
                //show the form to allow user to edit the URL and selection text
                using (frmFeelingLucky lucky = new frmFeelingLucky(newContent))
                {
                    // On any result other than OK, newContent is left as passed in and the result
                    // is returned to the editor.
                    DialogResult result = lucky.ShowDialog();
                    if (result == DialogResult.OK)
                        newContent = lucky.getText;

                    return result;
                }//using
            }//else
        }//createcontent 
    }//class

    /// <summary>
    /// Wraps the plugin's option store, with a default for each key that has not been saved yet.
    /// </summary>
    public class PluginSettings
    {
        private const string Auto = "AUTOINSERT";
        private const string Open = "OPENNEWWINDOW";
        private const string Format = "FORMATTING";

        private IProperties m_properties;

        public PluginSettings(IProperties properties)
        {
            this.m_properties = properties;
        }

        public bool AutoInsert
        {
            // Auto-insert defaults to on; new window and keeping formatting default to off.
            get { return this.m_properties.GetBoolean(Auto, true); }
            set { this.m_properties.SetBoolean(Auto, value); }
        }
        public bool OpenInNewWindow
        {
            get { return this.m_properties.GetBoolean(Open, false); }
            set { this.m_properties.SetBoolean(Open, value); }
        }
        public bool LeaveFormatting
        {
            get { return this.m_properties.GetBoolean(Format, false); }
            set { this.m_properties.SetBoolean(Format, value); }
        }
    }
}//namespace
