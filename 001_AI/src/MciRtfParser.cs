/*
 * Edits a rich text box in place using Find, Select and SelectedText. It replaces bracketed
 * placeholders with formatted text, deletes blocks between start and end markers, strips leftover
 * markers, and collapses runs of blank paragraphs in the RTF. After each edit the selection is
 * reset to (0,0). Removals loop until a find or delete reports false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RichTextBoxPrintExtendedCtrl;
using System.Text.RegularExpressions;
using Shared;

namespace AI
{
	class MciRtfParser
	{
		/// <summary>
		/// Defaults used by the shorter ReplaceIdentifiersWithText overloads, so inserted values
		/// appear in blue 12-point Times New Roman.
		/// </summary>
		public static Font DEFAULT_FONT = new Font("Times New Roman", 12);
		public static Color DEFAULT_COLOR = Color.Blue;

		private RichTextBoxPrintExtendedCtrl.RichTextBoxPrintExtendedCtrl _richTextBox;

		public MciRtfParser(RichTextBoxPrintExtendedCtrl.RichTextBoxPrintExtendedCtrl richTextBox)
		{
			_richTextBox = richTextBox;

			_richTextBox.SelectionFont = new Font("Times New Roman", 12);
			_richTextBox.SelectionColor = Color.Black;
		}

		/// <summary>
		/// Deletes from the first case-sensitive start marker through the end of the first end
		/// marker after it. Example: a start at 100 and a 12-character end marker at 250 delete 162
		/// characters from 100. If the end marker is missing, Find gives −1, the length becomes
		/// negative, and the method returns false.
		/// </summary>
		public bool RemoveTextBetweenIdentifiersOnce(
			string blockStartIdentifier, string blockEndIdentifier)
		{
			try
			{
				int startIndex = _richTextBox.Find(blockStartIdentifier,
					RichTextBoxFinds.MatchCase);

				if (startIndex >= 0)
				{
					int endIndex = _richTextBox.Find(blockEndIdentifier, startIndex,
						RichTextBoxFinds.MatchCase);

					return DeleteText(startIndex, (endIndex - startIndex) + blockEndIdentifier.Length);
				}

				return false;
			}
			catch (Exception e)
			{
				ErrorMsg.ShowError(e, "Error removing text block starting with: " + blockStartIdentifier, "Error");

				return false;
			}
		}

		/// <summary>
		/// Repeats the single removal until it returns false, which happens when no start marker
		/// remains, when the end marker is missing, or when an error has been shown.
		/// </summary>
		public void RemoveTextBetweenIdentifiersAll(
			string blockStartIdentifier, string blockEndIdentifier)
		{
			bool removingTextHadNoErrors =
				RemoveTextBetweenIdentifiersOnce(blockStartIdentifier, blockEndIdentifier);

			while (removingTextHadNoErrors)
			{
				removingTextHadNoErrors =
					RemoveTextBetweenIdentifiersOnce(blockStartIdentifier, blockEndIdentifier);
			}
		}

		/// <summary>
		/// Each marker is deleted one occurrence at a time, searching from the start of the text,
		/// until Find reports it absent.
		/// </summary>
		public void RemoveIdentifiers(List<string> identifiersList)
		{
			foreach (var identifier in identifiersList)
			{
				var isThereMoreToDelete = DeleteText(identifier);

				while (isThereMoreToDelete)
				{
					isThereMoreToDelete = DeleteText(identifier);
				}
			}
		}

		/// <summary>
		/// Replaces every occurrence, searching on after each inserted text; an empty replacement
		/// deletes the placeholder instead.
		/// </summary>
		public void ReplaceIdentifiersWithText(string identifier, string replacementText,
			Font font, Color color)
		{
			// An empty replacement deletes the first remaining occurrence and resumes searching
			// from the same index, since the text has shifted left there.
			var startIndex = _richTextBox.Find(identifier);
			while (startIndex >= 0)
			{
				try
				{
					var nextIndex = startIndex;
					if (replacementText.Equals("") || replacementText.Equals(string.Empty))
					{
						DeleteText(identifier);
					}
					else
					{
						_richTextBox.Select(startIndex, identifier.Length);
						_richTextBox.SelectionColor = color;
						_richTextBox.SelectionFont = font;
						_richTextBox.SelectedText = replacementText;
						_richTextBox.Select(0, 0);
						// Example: a 15-character placeholder at 40 replaced by "12.3" resumes the
						// search at 44.
						nextIndex = startIndex + replacementText.Length;
					}

					// The search continues after the inserted text, so the replacement itself is
					// never matched again.
					startIndex = nextIndex < _richTextBox.TextLength
						? _richTextBox.Find(identifier, nextIndex, RichTextBoxFinds.None)
						: -1;
				}
				catch (Exception e)
				{
					ErrorMsg.ShowError(e, "Error replacing: " + identifier + " with: " + replacementText, "Error");
					return;
				}
			}
		}

		public void ReplaceIdentifiersWithText(string identifier, string replacementText, Color color)
		{
			ReplaceIdentifiersWithText(identifier, replacementText, DEFAULT_FONT, color);
		}

		public void ReplaceIdentifiersWithText(string identifier, string replacementText)
		{
			ReplaceIdentifiersWithText(identifier, replacementText, DEFAULT_FONT, DEFAULT_COLOR);
		}

		/// <summary>
		/// A negative start or length returns false. This is how a −1 from Find, meaning "not
		/// found", becomes the loop-ending false for callers.
		/// </summary>
		private bool DeleteText(int start, int length)
		{
			if (start >= 0 && length >= 0)
			{
				_richTextBox.Select(start, length);
				_richTextBox.SelectedText = "";
				_richTextBox.Select(0, 0);

				return true;
			}

			return false;
		}

		/// <summary>
		/// True when the text contains the marker "[TO_BE_REMOVED]", detected by whether removing
		/// it changes the text.
		/// </summary>
		private bool ContainsMarkedText()
		{
			string text = _richTextBox.Text;
			string textWithoutMarkers = _richTextBox.Text.Replace("[TO_BE_REMOVED]", string.Empty);

			if (text.Equals(textWithoutMarkers))
			{
				return false;
			}

			return true;
		}

		private bool DeleteText(string textToDelete)
		{
			return DeleteText(textToDelete, 0, RichTextBoxFinds.None);
		}

		/// <summary>
		/// Finds the first occurrence at or after startSearchIndex and deletes its length; if it is
		/// not found, the −1 makes DeleteText return false.
		/// </summary>
		private bool DeleteText(string textToDelete, int startSearchIndex,
			RichTextBoxFinds richTextFindOption)
		{
			try
			{
				var startIndex = _richTextBox.Find(textToDelete, startSearchIndex,
					richTextFindOption);

				return DeleteText(startIndex, textToDelete.Length);
			}
			catch (Exception e)
			{
				ErrorMsg.ShowError(e, "Error Deleting Text: " + textToDelete + " from RichTextBox", "Error");
			}

			return false;
		}

		/// <summary>
		/// Works on the raw RTF and reloads it, so it affects the whole document. The lookahead
		/// stops control words such as \pard from counting as \par. Example: four \par tokens in a
		/// row become a single \par followed by a newline, while two in a row are left alone.
		/// </summary>
		public void SetOneLineBetweenParagraphs()
		{
			var st = _richTextBox.Rtf;

			string replacementStr = @"\par" + Environment.NewLine;

			// collapses three or more consecutive \par or \line tokens into a single paragraph break
			st = Regex.Replace(st, @"(((\\par)|(\\line))(?![a-zA-Z])\s*){3,}", replacementStr, RegexOptions.Multiline);

			_richTextBox.Rtf = st;
		}
	}
}
