/*
 * Reads a language word file into twenty WmtQ questions. GetQs opens it with the encoding from
 * GetEncoding and turns each of the first twenty lines into one question: the line is split on
 * spaces outside double quotes, the first token becomes the prompt, and six 1-based positions,
 * from the line or from SetDefaultIndices, pick the target and five other items among the next
 * eight words, leaving two words as extras. Each item then gets its 0-based slot among the
 * choices. Up to four following lines of W and F tokens set the prompt and target sides.
 */
using VALRELIO.Contracts.Model;
using log4net;
#pragma warning disable 168

 
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
 
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VALRELIO.Contracts.Helpers
{
    public static class ParseLanguageFile
    {
         
        /// <summary>
        /// Logger named after the declaring type; GetQs writes to it only from its catch block.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Parse the language file to retrieve the questions.
        /// </summary>
        /// <returns></returns>
        public static ObservableCollection<WmtQ> GetQs(string Language, string InputFilePath = @"F:\Neuro Office\VALRELIO-MVVM-Plugins\wmt\wmt\Language Files\Originals\EnglishWords.wmt")
        {

            //Get the default indices for the intial 20 question eqs
            List<List<int>> defaultIndices = SetDefaultIndices();

            // One question per line, QNum 1 to 20 in reading order, returned on success.
            ObservableCollection<WmtQ> wmtQs = new ObservableCollection<WmtQ>();

            // Any exception from here on is caught below and yields an empty collection. Examples
            // are a missing file, a read past the end of the file (Regex.Replace rejects the null
            // line), int.Parse meeting a non-number, or a position beyond the tokens.
            try
            {

                //Have to get the culture, get the encoding, then use the stream reader to open with the correct encoding.
                GetCulture(Language); // We don't use the CultureInfo... I don't know what this does really
                // The reader encoding from GetEncoding: Encoding.Default for "Danish", UTF-8 for
                // every other name.
                var encoding = GetEncoding(Language);

                // Disposed on every exit from the block, including the early null return and
                // exceptions.
                using (var sr = new StreamReader(InputFilePath, encoding))
                {
                    //The result
                    ObservableCollection<WmtQ> ret = new ObservableCollection<WmtQ>();

                    //Open the file and read the first line, this will start the processing.
                    string input = sr.ReadLine();


                    List<string[]> splists = new List<string[]>();

                    // Holds the current line's tokens in both phases. Tokens come from the regex
                    // below, which splits at a space only when an even number of double quotes
                    // follows it to the end of the line, that is outside quoted text, so "ice
                    // cream" stays one token. Tabs are turned into spaces first, and empty tokens
                    // from repeated spaces are dropped.
                    string[] splitArray;

                    //This regex is used instead of string.split when we used '*' as the delimiter - due to the protected questions having the * in them as italics.
                    //string.Split did not see the difference
                    Regex rgx = new Regex(@"[ ](?=(?:[^\""]*\""[^\""]*\"")*[^\""]*$)", RegexOptions.Multiline | RegexOptions.CultureInvariant);

                    //Loop over the first 20 questions
                    for (int i = 0; i < 20; i++)
                    {
                        //Remove the tabs 
                        input = Regex.Replace(input, @"\t", " ");

                        //Split them using the regex
                        var splitString = rgx.Split(input).Where(s => s != string.Empty).ToList();

                        //If theres too many (didnt split properly empty split will split right) return
                        if (splitString.Count != 9 && splitString.Count != 16)
                        {
                            // Only 9 tokens (prompt and eight choice words) or 16 (those plus
                            // positions) are accepted. Any other count on any of the twenty lines
                            // shows this message and returns null, unlike the empty collection
                            // returned after an exception, so callers meet both.
                            MessageBox.Show("Error - Did not parse the line to 9 different words");
                            return null;
                        }

                        //Check if we parsed 
                        bool needToUseDefaults = splitString.Count < 10;

                        //If not 10, then load from defaults.
                        if (needToUseDefaults)
                        {
                            // A 9-token line carries no positions, so row i of the default table,
                            // six numbers, is appended as strings to make 15 tokens. A 16-token
                            // line keeps its own positions at indexes 9 to 14, and its last token
                            // is not read by this method.
                            foreach (int s in defaultIndices[i])
                            {
                                // If needed, use the default spot... I am lazy.
                                splitString.Add(s.ToString());
                            }
                        }

                        //Convert the splitString to an array
                        splitArray = splitString.ToArray();

                        //Remove all quotations - not quite sure why though but I am sure its there for a reason.
                        for (int s = 0; s < splitArray.Length; s++)
                        {
                            // Quotes are stripped only after splitting, since the regex needs them
                            // to keep quoted phrases together.
                            splitArray[s] = splitArray[s].Replace("\"", "");
                        }

                        //Get the ID's into a List of ints
                        var IDs = new List<int>();

                        //Add the indexes - also just use the default ones that im too lazy to put here
                        if (splitArray.Length >= 15)
                        {
                            // IDs feeds the extra-word search below; both accepted token counts
                            // (15 after defaults, or 16) pass the length check.
                            IDs.Add(int.Parse(splitArray[9]));
                            IDs.Add(int.Parse(splitArray[10]));
                            IDs.Add(int.Parse(splitArray[11]));
                            IDs.Add(int.Parse(splitArray[12]));
                            IDs.Add(int.Parse(splitArray[13]));
                            IDs.Add(int.Parse(splitArray[14]));
                        }

                        //the create the wmt question
                        WmtQ q = new WmtQ()
                        {
                            QNum = i + 1
                        };

                        //Add the prompts and the targets
                        q.Prompt = new WmtQItem(splitArray[0], WmtQItemType.Prompt);
                        // Positions are 1-based into splitArray, hence the minus one. With the
                        // first default row 6, 7, 4, 2, 3, 9, Target is splitArray[5], Bizarre
                        // splitArray[6], Foil splitArray[3], TFoil splitArray[1], DFoil
                        // splitArray[2] and DTFoil splitArray[8].
                        q.Target = new WmtQItem(splitArray[int.Parse(splitArray[9]) - 1], WmtQItemType.Target);

                        //Add the specific defined foils
                        q.Bizarre = new WmtQItem(splitArray[int.Parse(splitArray[10]) - 1], WmtQItemType.Bizarre);
                        q.Foil = new WmtQItem(splitArray[int.Parse(splitArray[11]) - 1], WmtQItemType.Foil);
                        q.TFoil = new WmtQItem(splitArray[int.Parse(splitArray[12]) - 1], WmtQItemType.TFoil);
                        q.DFoil = new WmtQItem(splitArray[int.Parse(splitArray[13]) - 1], WmtQItemType.DFoil);
                        q.DTFoil = new WmtQItem(splitArray[int.Parse(splitArray[14]) - 1], WmtQItemType.DTFoil);

                        //Find the indexes into the list
                        int x = 1;
                        // Extra1 is the first word at indexes 1 to 8 whose 1-based position (x +
                        // 1) is not among IDs, and x then moves past it. With the row above,
                        // positions 2, 3 and 4 are taken, so Extra1 is splitArray[4] and x becomes
                        // 5.
                        while (x < 9)
                        {
                            if (IDs.Contains(x + 1))
                                x++;

                            else
                            {
                                q.Extra1 = new WmtQItem(splitArray[x], WmtQItemType.Extra1);
                                x++;
                                break;
                            }
                        }

                        // Continues from x, and every later free position overwrites Extra2, so it
                        // ends as the last free word. In the example, positions 6 and 7 are taken,
                        // 8 is free and 9 is taken, so Extra2 is splitArray[7]. With fewer than
                        // two free positions, one or both extras are not set here.
                        for (; x < 9; x++)
                        {
                            if (IDs.Contains(x + 1))
                                continue;

                            q.Extra2 = new WmtQItem(splitArray[x], WmtQItemType.Extra2);
                        }

                        //Check to see if the item matches the location of the multiple choice guesses.
                        for (int b = 1; b <= 9; b++)
                        {
                            // Sets each item's MCIndex to b - 1 for the index b holding its word,
                            // so a word at splitArray[5] gets slot 4. The else-if chain hands each
                            // index to at most one item, in the order Target, Foil, DFoil, TFoil,
                            // DTFoil, Bizarre, Extra1, Extra2. When two items share the same text,
                            // the earlier one takes the slot and the later one's MCIndex is not
                            // set from it.
                            if (q.Target.Item.Equals(splitArray[b]))
                            {
                                q.Target.MCIndex = b - 1;
                            }
                            else if (q.Foil.Item.Equals(splitArray[b]))
                            {
                                q.Foil.MCIndex = b - 1;

                            }
                            else if (q.DFoil.Item.Equals(splitArray[b]))
                            {
                                q.DFoil.MCIndex = b - 1;
                            }
                            else if (q.TFoil.Item.Equals(splitArray[b]))
                            {
                                q.TFoil.MCIndex = b - 1;
                            }
                            else if (q.DTFoil.Item.Equals(splitArray[b]))
                            {
                                q.DTFoil.MCIndex = b - 1;
                            }
                            else if (q.Bizarre.Item.Equals(splitArray[b]))
                            {
                                q.Bizarre.MCIndex = b - 1;
                            }
                            else if (q.Extra1.Item.Equals(splitArray[b]))
                            {
                                q.Extra1.MCIndex = b - 1;
                            }
                            else if (q.Extra2.Item.Equals(splitArray[b]))
                            {
                                q.Extra2.MCIndex = b - 1;
                            }

                        }

                        //Add  to the collections
                        splists.Add(splitArray);
                        wmtQs.Add(q);


                        //Read the next line
                        input = sr.ReadLine();
                    }

                    // QNum was assigned in reading order, so this ordering keeps it; the W/F phase
                    // below relies on index n holding question n + 1.
                    wmtQs = new ObservableCollection<WmtQ>(wmtQs.OrderBy(q => q.QNum));
                    

                    //Get the words - first there is a line with * && then the actual words,
                    //Any line in between can be ignored - why i am not quite sure
                    if (input != null)
                    {
                        //For each Q, there is 4 words.
                        int wmtQIndex = 0;
                        // Starts with the line right after the twentieth question. Each token
                        // pair, in order across up to four lines, belongs to the next question:
                        // the even-index token sets IsPromptLeft and the odd one IsTargetLeft.
                        // Tokens past the twentieth question are ignored by the index check.
                        for (int i = 0; i < 4; i++)
                        {
                            //Remove the tabs 
                            input = Regex.Replace(input, @"\t", " ");

                            //Split them using the regex
                            splitArray = rgx.Split(input).Where(s => s != string.Empty).ToArray();

                            //Remove all quotations - not quite sure why though but I am sure its there for a reason.
                            for (int s = 0; s < splitArray.Length; s++)
                            {
                                splitArray[s] = splitArray[s].Replace("\"", "");

                                //Check to see if the word is left or right.
                                if (wmtQIndex < wmtQs.Count)
                                {
                                    //pqairs
                                    if (s % 2 == 0)
                                    {
                                        // Only an exact "W" (true) or "F" (false) changes the
                                        // flag; any other token leaves it as it was.
                                        if (splitArray[s].Equals("W"))
                                        {
                                            wmtQs[wmtQIndex].IsPromptLeft = true;
                                        }
                                        else if (splitArray[s].Equals("F"))
                                        {
                                            wmtQs[wmtQIndex].IsPromptLeft = false;
                                        }
                                    }
                                    else
                                    {
                                        // The odd token always advances to the next question, even
                                        // when it is neither W nor F, so later pairs stay aligned.
                                        if (splitArray[s].Equals("W"))
                                        {
                                            wmtQs[wmtQIndex].IsTargetLeft = true;
                                        }
                                        else if (splitArray[s].Equals("F"))
                                        {
                                            wmtQs[wmtQIndex].IsTargetLeft = false;
                                        }
                                        //Now it moves onto the next Q
                                        wmtQIndex++;
                                    }
                                }
                            }

                            //Set up the input - loops until null (Error or end of file) or 4 loops
                            input = sr.ReadLine();
                        }
                    }
                    // Also reached when no line follows the twentieth question; the side flags are
                    // then left as WmtQ sets them.
                    return wmtQs;
                }
            }
            catch (Exception ex)
            {
                // The caller gets an empty collection here, never null, and the user sees the
                // message and the inner exception.
                Log.Error("Error getting Q's", ex);
                MessageBox.Show("Error: " + ex.Message + "\r\n" + ex.InnerException);
                return new ObservableCollection<WmtQ>();
            }
        }
         
        /// <summary>
        /// Builds twenty rows, row i for QNum i + 1, each holding six 1-based positions in the
        /// order GetQs reads them: Target, Bizarre, Foil, TFoil, DFoil, DTFoil. Every row has six
        /// distinct positions from 2 to 9, so the prompt is never chosen and two of the eight
        /// choice words stay free for the extras.
        /// </summary>
        private static List<List<int>> SetDefaultIndices()
        {
            List<List<int>> retList = new List<List<int>>(20);


            int[] numbers = { 6, 7, 4, 2, 3, 9 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 5, 9, 4, 8, 6, 2 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 7, 5, 6, 2, 3, 9 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 3, 9, 2, 4, 8, 5 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 2, 5, 4, 7, 9, 6 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 5, 9, 2, 8, 3, 6 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 9, 7, 2, 8, 3, 5 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 4, 9, 2, 7, 3, 8 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 8, 5, 4, 3, 6, 9 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 3, 7, 2, 8, 4, 5 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 7, 3, 9, 2, 4, 5 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 6, 2, 3, 4, 9, 7 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 2, 6, 3, 4, 9, 7 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 9, 5, 2, 3, 6, 8 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 4, 9, 6, 5, 2, 3 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 6, 7, 3, 4, 5, 2 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 8, 4, 2, 9, 5, 7 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 2, 8, 5, 3, 7, 4 };
            retList.Add(numbers.ToList());

            numbers = new int[] { 4, 8, 6, 3, 9, 2 };
            retList.Add(numbers.ToList());

            // Last row; GetQs indexes the table with i from 0 to 19, so fewer than twenty rows
            // would throw there.
            numbers = new int[] { 9, 5, 2, 8, 7, 4 };
            retList.Add(numbers.ToList());

            return retList;
        }


        /// <summary>
        /// Get the Encoding required for each language
        /// </summary>
        public static Encoding GetEncoding(string lang)
        {
            // UTF-8 is both the starting value and the default case, so any unlisted name reads as
            // UTF-8.
            Encoding encoding = Encoding.UTF8;

            // Names are matched case-sensitively, so "english" falls to the default.
            switch (lang)
            {
                case "English":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Mandarin":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Dutch":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Farsi":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Spanish":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "French":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "German":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Italian":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Russian":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Greek":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Hebrew":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Punjabi":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Turkish":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Japanese":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                case "Danish":
                    {
                        // Only Danish uses Encoding.Default, whose code page depends on the
                        // platform and system settings; StreamReader still honours a byte order
                        // mark if the file has one.
                        encoding = Encoding.Default;
                        break;
                    }
                case "Arabic":
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
                default:
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
            }


            return encoding;
        }


        /// <summary>
        /// Get the culture for each language
        /// </summary>
        public static CultureInfo GetCulture(string lang)
        {
            // Any name not listed below, matched case-sensitively, gets the invariant culture.
            CultureInfo Culture = CultureInfo.InvariantCulture;

            switch (lang)
            {
                case "English":
                    {
                        Culture = new CultureInfo("en-US");
                        break;
                    }
                case "Mandarin":
                    {
                        Culture = new CultureInfo("zh-CHT");
                        break;
                    }
                case "Dutch":
                    {
                        Culture = new CultureInfo("nl-NL");
                        break;
                    }
                case "Farsi":
                    {
                        Culture = new CultureInfo("fa-IR");
                        break;
                    }
                case "Spanish":
                    {
                        Culture = new CultureInfo("es-MX");
                        break;
                    }
                case "French":
                    {
                        Culture = new CultureInfo("fr-CA");
                        break;
                    }
                case "German":
                    {
                        Culture = new CultureInfo("de-DE");
                        break;
                    }
                case "Italian":
                    {
                        Culture = new CultureInfo("it-IT");
                        break;
                    }
                case "Russian":
                    {
                        Culture = new CultureInfo("ru-RU");
                        break;
                    }
                case "Greek":
                    {
                        Culture = new CultureInfo("el-GR");
                        break;
                    }
                case "Hebrew":
                    {
                        Culture = new CultureInfo("he-IL");
                        break;
                    }
                case "Punjabi":
                    {
                        Culture = new CultureInfo("pa-IN");
                        break;
                    }
                case "Turkish":
                    {
                        Culture = new CultureInfo("tr-TR");
                        break;
                    }
                case "Japanese":
                    {
                        Culture = new CultureInfo("ja-JP");
                        break;
                    }
                case "Danish":
                    {
                        Culture = new CultureInfo("da-DK");
                        break;
                    }
                case "Arabic":
                    {
                        Culture = new CultureInfo("ar-EG");
                        break;
                    }
                // Portuguese has a culture here but no case in GetEncoding, where it falls to
                // UTF-8.
                case "Portuguese":
                    {
                        Culture = new CultureInfo("pt-PT");
                        break;
                    }
                default:
                    {
                        Culture = CultureInfo.InvariantCulture;
                        break;
                    }
            }


            // A new CultureInfo is built on each call; a culture name the system does not support
            // throws CultureNotFoundException to the caller.
            return Culture;
        }
    }
}
