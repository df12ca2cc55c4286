/*
 * An attribute that carries one text string, which is set in the constructor and can be changed
 * later through Text.
 */
using System;

namespace VALRELIO.Contracts.Model
{
    public class DisplayText: Attribute
    {
        private string text;

        public DisplayText(string Text)
        {
            text = Text;
        }

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
    }
}
