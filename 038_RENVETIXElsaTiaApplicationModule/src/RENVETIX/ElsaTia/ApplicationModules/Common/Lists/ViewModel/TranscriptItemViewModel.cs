/*
 * Wraps a Document as a WPF list item whose display name, type icon and check mark are dependency
 * properties that views can bind to. The document constructor builds the name from the document's
 * number and name, and it turns the media type and comment flag into an icon. The parameterless
 * constructor makes a placeholder entry with no document. Setting IsSelected fires a property
 * callback that switches CheckIcon between a check-mark image, loaded once, and null.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Media.Imaging;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Utilities;

using StringReplacer = RENVETIX.ElsaTia.Common.StringExtensions;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
    public class TranscriptItemViewModel : DependencyObject
    {
        public Document Transcript { get; private set; }

        /// <summary>
        /// Placeholder row with a localized "None" label. Transcript stays null, and so does
        /// _CheckIcon, so selecting this item never shows a check mark.
        /// </summary>
        public TranscriptItemViewModel()
        {
            this.Icon = null;
            this.CheckIcon = null;
            this.Name = UiStringExtensions.UiString("None");
        }

        public TranscriptItemViewModel(Document transcript)
        {
            this.Transcript = transcript;
            // The number comes first, then a colon and the name. For example, Number 7 and Name
            // "Interview" give "7: Interview".
            this.Name = string.Format(StringReplacer.NlsNeutral("{0:D}: {1}"), this.Transcript.Number, this.Transcript.Name);
            DocIconConverter converter = new DocIconConverter();
            // The converter takes a value array whose order is fixed: media type first, then the
            // has-comments flag.
            this.Icon = (BitmapSource)converter.Convert(
                new object[] { this.Transcript.Medium.MediaType, this.Transcript.HasComments },
                typeof(BitmapSource), null, System.Globalization.CultureInfo.InvariantCulture);


            this.CheckIcon = null;

            // The image is loaded into the private field and shown only through Selection_Changed.
            // CheckIcon starts null because IsSelected defaults to false.
            this._CheckIcon = ImageLoader.Load(this, StringReplacer.NlsNeutral("/Images/Small/CheckMark.png"));
        }

        /// <summary>
        /// Defaults to false. Every change goes through the static callback, which forwards to the
        /// instance's Selection_Changed.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(TranscriptItemViewModel), new PropertyMetadata(false, Selection_Changed));

        private BitmapSource _CheckIcon;

        private static void Selection_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TranscriptItemViewModel)d).Selection_Changed();
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        private void Selection_Changed()
        {
            if (this.IsSelected)
            {
                this.CheckIcon = this._CheckIcon;
            }
            else
            {
                this.CheckIcon = null;
            }
        }

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(BitmapSource), typeof(TranscriptItemViewModel), new PropertyMetadata(null));


        public BitmapSource Icon
        {
            get { return (BitmapSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }


        public static readonly DependencyProperty CheckIconProperty =
            DependencyProperty.Register("CheckIcon", typeof(BitmapSource), typeof(TranscriptItemViewModel), new PropertyMetadata(null));


        public BitmapSource CheckIcon
        {
            get { return (BitmapSource)GetValue(CheckIconProperty); }
            set { SetValue(CheckIconProperty, value); }
        }

        public static readonly DependencyProperty NameProperty =
            DependencyProperty.Register("Name", typeof(string), typeof(TranscriptItemViewModel), new PropertyMetadata(string.Empty));

        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }
    }
}
