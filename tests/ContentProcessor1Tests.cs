/*
 * Tests build an example sprite font through a MonoGame PipelineManager with ContentProcessor1,
 * checking that message-file characters reach the font's character map and dependencies, and that
 * a missing or null file fails with an inner FileNotFoundException.
 */
using System.IO;
using Microsoft.Xna.Framework.Content.Pipeline;
using Microsoft.Xna.Framework.Content.Pipeline.Graphics;
using MonoGame.Framework.Content.Pipeline.Builder;
using Xunit;

public class ContentProcessor1Tests
{
    /// <summary>
    /// Resolves four directories up from the working directory into the example folder.
    /// </summary>
    static string Example(string name) => Path.GetFullPath(Path.Combine("../../../../example", name));

    static PipelineBuildEvent Event(string messageFile) => new PipelineBuildEvent
    {
        SourceFile = Example("Font.spritefont"),
        Importer = "FontDescriptionImporter",
        Processor = "ContentProcessor1",
        Parameters = new OpaqueDataDictionary { { "MessageFile", messageFile } },
    };

    static object Process(PipelineBuildEvent e)
    {
        var manager = new PipelineManager(Example(""), Path.GetTempPath(), Path.GetTempPath());
        // Loading the processor's assembly lets the manager find "ContentProcessor1" by name.
        manager.AddAssembly(typeof(FontProcessor.ContentProcessor1).Assembly.Location);
        return manager.ProcessContent(e);
    }

    [Fact]
    public void AddsMessageCharactersAndDependency()
    {
        var messages = Example("messages.txt");
        var e = Event(messages);
        var font = (SpriteFontContent)Process(e);
        Assert.All(File.ReadAllText(messages), c => Assert.Contains(c, font.CharacterMap));
        Assert.Contains(messages, e.Dependencies);
    }

    [Theory]
    [InlineData("missing.txt")]
    [InlineData(null)]
    public void MissingMessageFileFails(string file)
    {
        var error = Assert.ThrowsAny<System.Exception>(() => Process(Event(file)));
        var inner = Assert.IsType<FileNotFoundException>(error.InnerException);
        // For null, the expected name is messages.txt resolved against the working directory.
        Assert.Equal(Path.GetFullPath(file ?? "messages.txt"), inner.FileName);
    }
}
