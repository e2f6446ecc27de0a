/*
 * Attribute storing one text, read back by GetTypeDescription and GetDescription.
 */
using System;

namespace Mirivex.Clr.Standard
{
    public class Description : System.Attribute
    {
        public string Text;

        public Description(string text)
        {
            this.Text = text;
        }
    }
}
