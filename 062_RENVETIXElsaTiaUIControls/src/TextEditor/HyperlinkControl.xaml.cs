/*
 * Dialog content for entering a hyperlink as a scheme picked in the Schema list plus the rest of
 * the address. Each text change rebuilds Url from both parts and enables the accept button when
 * Url is valid. An existing Url present on load is split back into the two parts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor;

using static RENVETIX.ElsaTia.Common.StringExtensions;

public partial class HyperlinkControl : DialogContentUserControl
{
    // ReSharper disable once InconsistentNaming
    private bool AllowEmptyUrl;
    
    /// <summary>
    /// Null whenever the combined text is not an absolute URI, and set to null when the dialog ends
    /// with No.
    /// </summary>
    public Uri Url { get; set; }

    public HyperlinkControl()
    {
        this.Loaded += OnLoaded;
        InitializeComponent();
    }

    private void OnLoaded(object sender, EventArgs e)
    {
        if (Url != null)
        {
            // When an existing link was loaded, the accept button stays enabled even if the text
            // stops forming a valid URI, so Url can be accepted as null.
            AllowEmptyUrl = true;

            // The prefix is the lowercase scheme plus "://"; when AbsoluteUri does not start with
            // it, the whole AbsoluteUri stays in the text box.
            string schema = (Url.Scheme ?? string.Empty).ToLower() + NlsNeutral("://");
            string renamedSchema = Url.AbsoluteUri;
            if (renamedSchema.StartsWith(schema, StringComparison.OrdinalIgnoreCase))
            {
                renamedSchema = renamedSchema.Substring(schema.Length);    
            }

            Schema.SelectedItem = schema;
            UrlText.Text = renamedSchema;
        }
    }

    public override void EnableDisableButtons()
    {
        EnableDisableAcceptButton(AllowEmptyUrl || Url != null);
    }

    private void UrlText_TextChanged(object sender, TextChangedEventArgs e)
    {
        SetUrl();
    }

    private void SetUrl()
    {
        string url = (UrlText.Text ?? string.Empty).Trim();

        string schema = Schema.SelectedItem as string ?? string.Empty;
        // Drops a scheme the user typed or pasted in the text so it is not doubled; with no scheme
        // selected nothing is removed.
        if (url.StartsWith(schema, StringComparison.OrdinalIgnoreCase))
        {
            url = url.Substring(schema.Length);
        }

        Uri fullUrl;
        Url = Uri.TryCreate(schema + url, UriKind.Absolute, out fullUrl) ? fullUrl : null;
        EnableDisableAcceptButton(AllowEmptyUrl || Url != null);
    }

    public override void ButtonPresssed(MessageResult result)
    {
        if (result == MessageResult.No)
        {
            Url = null;
        }
    }
    
    private void HyperlinkControl_Loaded(object sender, RoutedEventArgs e)
    {
        // To prevent reapplying focus when user clicks OK and focus is moving to document
        Loaded -= HyperlinkControl_Loaded;
        
        UrlText.Focus();
        Keyboard.Focus(UrlText);
    }
}
