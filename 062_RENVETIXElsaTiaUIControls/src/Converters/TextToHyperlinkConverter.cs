/*
 * Builds the inline content for a TextBlock from text in which bracketed segments become
 * hyperlinks. The multi-binding supplies the TextBlock first, the open command last, and link
 * addresses in between. ParserString splits the text on brackets so that bracketed segments land
 * at odd token positions. CreateTextBlockWithHyperlinks pairs the nth bracketed segment with the
 * nth address. Whenever the command or addresses are missing, the result is a single plain Run.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Controls.Converters;

public class TextToHyperlinkConverter : IMultiValueConverter
{
	public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
	{
		if (values.Length < 3)
		{
			return null;
		}

		var sender = values[0] as TextBlock;

		if (sender == null)
		{
			return null;
		}

		var tokens = ParserString(sender.Text);

		if (tokens.Length == 0)
		{
			return null;
		}

		if (tokens.Length == 1)
		{
			return new ObservableCollection<Inline> { new Run(tokens.First()) };
		}

		// UnsetValue means the command binding has not resolved yet, so no links can be made.
		if (values.LastOrDefault() == DependencyProperty.UnsetValue)
		{
			return new ObservableCollection<Inline> { new Run(tokens.First()) };
		}

		var openCommand = values.LastOrDefault() as ICommand;

		if (openCommand == null)
		{
			return new ObservableCollection<Inline> { new Run(tokens.First()) };
		}

		// Takes every value between the sender and the command, so four values give two addresses,
		// from indexes 1 and 2.
		var textArray = new object[values.Length-2];
		
		Array.Copy(values, 1, textArray, 0, textArray.Length);
		
		// Non-string entries are dropped, which shifts every later address one slot earlier.
		var hyperlinks = textArray.OfType<string>().ToArray();

		if (hyperlinks.Length == 0)
		{
			return new ObservableCollection<Inline> { new Run(tokens.First()) };
		}

		var textBlock = CreateTextBlockWithHyperlinks(tokens, hyperlinks, openCommand);

		return textBlock;
	}

	#region Private Methods
	
	private string[] ParserString(string textContent)
	{
		var strings = textContent.Split(new[] { ']', '[' }, StringSplitOptions.RemoveEmptyEntries);
		
		// With only one piece and no leading bracket, the original text is returned as is,
		// brackets included.
		if(strings.Length == 1 && textContent.Length > 0 && textContent[0] != '[')
		{
			return new[] { textContent };
		}

		if(textContent.IndexOf('[') == 0)
		{
			// A leading empty token keeps the first bracketed segment at index 1. For example,
			// "[docs] here" gives "", "docs", " here".
			return new[] { string.Empty }.Concat(strings).ToArray();
		}
		
		if(textContent.IndexOf(']') == textContent.Length)
		{
			return strings.Concat(new[] { string.Empty }).ToArray();
		}
		
		return strings;
	}
	
	private ObservableCollection<Inline> CreateTextBlockWithHyperlinks(string[] tokens, string[] hyperlinks, ICommand openCommand) 
	{ 
		var inlines = new ObservableCollection<Inline>(); 
		var count = 0; 

		foreach (var token in tokens) 
		{
			// Empty tokens still advance the position so that odd and even slots stay aligned.
			if(token.Length <= 0)
			{
				count++;
				continue;
			}
			
			if (count % 2 != 0)
			{
				// Odd positions 1, 3 and 5 map to addresses 0, 1 and 2.
				var addressIndex = (count - 1) / 2; 

				if (hyperlinks.Length > addressIndex) 
				{ 
					// The Uri(string) constructor throws for text that is not an absolute URI.
					var uri = new Uri(hyperlinks[addressIndex]); 
					var hyperlink = new Hyperlink(new Run(token)); 
					hyperlink.NavigateUri = uri; 
					hyperlink.Command = openCommand; 
					hyperlink.CommandParameter = uri; 
					inlines.Add(hyperlink);
				}  
				else
				{
					inlines.Add(new Run(token));
				}
			} 
			else
			{
				inlines.Add(new Run(token));
			}

			count++;
		} 
		
		return inlines; 
	}

	
	public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
	{
		throw new NotSupportedException();
	}
	
	#endregion Private Methods
}
