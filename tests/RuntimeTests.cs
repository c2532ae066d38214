/*
 * Unit tests for the runtime support. A file text device writes, appends and reads back a
 * temporary file, using the mode numbers it is opened with. A derived error reference builds its
 * own exception type. A class reference answers name and inheritance queries.
 */
using System.IO;
using Borland.Delphi;
using Xunit;

public class RuntimeTests {
    [Fact]
    public void TextFileIsWrittenReadAndAppended() {
        var f = new FileTextDeviceFactory();
        var t = new Text { Filename = Path.GetTempFileName(), Mode = 55218 };
        f.Open(t, 55218);
        t.Writer.Write("one");
        t.Writer.Flush();
        f.Close(t);
        // After Close, the Mode field holds 55216 whatever mode was used to open.
        Assert.Equal(55216, t.Mode);
        t.Mode = 55219;
        f.Open(t, 55219);
        t.Writer.Write("two");
        t.Writer.Flush();
        f.Close(t);
        t.Mode = 55217;
        f.Open(t, 55217);
        Assert.Null(t.Writer);
        // Both writes come back in order, so opening with 55219 kept the earlier text.
        Assert.Equal("onetwo", t.Reader.ReadToEnd());
        f.Close(t);
        File.Delete(t.Filename);
    }

    [Fact]
    public void ErrorIsCreatedThroughParentClassReference() {
        // The EDiskFull reference is typed as its parent aw, so the call dispatches virtually and
        // must still yield an EDiskFull. Its parent link must be the di singleton.
        ERuntimeError.aw m = EDiskFull.MetaEDiskFull.Instance;
        var e = Assert.IsType<EDiskFull>(m.__n44d8890f883820620ec58307("full"));
        Assert.Equal("full", e.Message);
        Assert.Same(ERuntimeError.aw.di, m.FClassParent);
    }

    [Fact]
    public void ClassReferenceAnswersForItsClass() {
        var m = FileTextDeviceFactory.MetaFileTextDeviceFactory.Instance;
        Assert.Same(m, new FileTextDeviceFactory().ClassType());
        Assert.Equal("FileTextDeviceFactory", FileTextDeviceFactory.ClassName(m));
        Assert.True(FileTextDeviceFactory.ClassNameIs(m, "filetextdevicefactory"));
        Assert.True(FileTextDeviceFactory.InheritsFrom(m, m));
        // The error reference's type is unrelated to the device factory's type, so this is false.
        Assert.False(FileTextDeviceFactory.InheritsFrom(m, ERuntimeError.aw.di));
    }
}
