/*
 * Builds a sprite font whose character set also includes every character in a text file, whose
 * path is an editable processor parameter. Process reads that file, adds each character to the
 * font description, and then hands off to the standard font processor to build the font.
 */
using System.ComponentModel;
using System.IO;
using System.Text;

using Microsoft.Xna.Framework.Content.Pipeline;
using Microsoft.Xna.Framework.Content.Pipeline.Processors;
using Microsoft.Xna.Framework.Content.Pipeline.Graphics;


namespace FontProcessor
{
    [ContentProcessor(DisplayName = "FontProcessor")]
    public class ContentProcessor1 : FontDescriptionProcessor
    {
        private string messageFile = @"messages.txt";


        [Description("The characters in this file will be automatically added to the font.")]
        [DisplayName("Message File")]
        [DefaultValue(@"messages.txt")]
        public string MessageFile
        {
            get 
            {  
                return messageFile; 
            }
            set
            {  
                messageFile = value;
            }
        }

        // This example adds characters from an external user-specified file
        // to any characters already requested in the .spritefont XML.

        public override SpriteFontContent Process(FontDescription input, ContentProcessorContext context)
        {
            // A relative path is resolved against the process's current directory, not against the
            // .spritefont file's folder.
            string filePath = Path.GetFullPath(MessageFile);
           
            // Registering the file makes edits to it trigger a rebuild of the font.
            context.AddDependency(filePath);

            // A missing or unreadable file throws here and fails the font build.
            string fileText = File.ReadAllText(filePath, Encoding.UTF8);

            // Every character is added, including line breaks and spaces.
            foreach (char c in fileText)
            {
                input.Characters.Add(c);
            }

            return base.Process(input, context);
        }
    }
}
