/*
 * Exercises the scripting layer. It loads the EdgeBake DLL into an AssemblyCollection, runs its UV
 * operation on built faces, compiles C# source scripts on Rebuild, and saves and restores the
 * script list as a string. It also checks that stored script data yields only ScriptMain objects,
 * that defaults can be copied from another type's DefaultValue attributes, and that
 * ExpandableInnerObjectConverter parses with the value's own converter. Source scripts are written
 * to fresh temp folders and reference the built scripting and OpenTK DLLs beside the test output.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using UVTexIxveren.Scripting;
using Xunit;
using Face = UVTexIxveren.Scripting.ScriptMain.Face;

public class ScriptingTests
{
    /// <summary>
    /// A plain IBakeTextureConfig with settable members, passed to each AssemblyCollection; the
    /// tests leave every value at its default.
    /// </summary>
    internal class BakeConfig : IBakeTextureConfig
    {
        public int BakeTextureBaseColor { get; set; }
        public float BakeTextureBorder { get; set; }
        public string BakeTextureLastFilePath { get; set; }
        public Size BakeTextureImageSize { get; set; }
    }

    internal static string OutputFile(string name) => System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);

    /// <summary>
    /// The comma-joined reference list that each CompiledAssembly here gets before Rebuild; the
    /// last two entries are taken from the test output folder.
    /// </summary>
    internal static string ScriptReferences =>
        string.Join(",", "System.dll", "System.Drawing.dll", OutputFile("UVTexIxveren.Scripting.dll"), OutputFile("OpenTK.dll"));

    internal static string WriteScript(string fileName, string code)
    {
        // A new folder per call keeps same-named scripts from different tests apart.
        var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "uvtex-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var path = System.IO.Path.Combine(dir, fileName);
        File.WriteAllText(path, code);
        return path;
    }

    internal static Face Triangle(uint id, float nz, params float[] pointNormalZ)
    {
        // Each given z becomes point i, with first arguments i and i % 2, blue, and last three
        // arguments (0, √(1−z²), z). That vector has length 1 for z in [−1, 1]; for example, z = 0
        // gives (0, 1, 0). nz goes to the face itself.
        var pts = pointNormalZ.Select((z, i) => new Face.Point(i, i % 2, Color.Blue, 0, (float)Math.Sqrt(1 - z * z), z)).ToArray();
        return new Face(id, 0, 0, nz, pts);
    }

    [Fact]
    public void EdgeBakeDllRunsAndItsSettingsLoadBack()
    {
        var config = new BakeConfig();
        using (var scripts = new AssemblyCollection(config))
        {
            scripts.AddAssembly(OutputFile("EdgeBake.dll"));
            var target = Assert.IsType<ScriptObject>(Assert.Single(scripts.EditTargets));
            var bake = Assert.IsType<EdgeBake>(target.ScriptMain);
            bake.Smooth = EdgeBake.SmoothMode.None;

            // One face with value 1 and points 1, 0 and −1; with smoothing off, the red channel
            // must run 255, 127, 0 and alpha must stay 255.
            var faces = new[] { Triangle(1, 1, 1, 0, -1) };
            target.ScriptMain.OnUVOperation(faces);
            Assert.Equal(new[] { 255, 127, 0 }, faces[0].Points.Select(p => (int)p.Color.R));
            Assert.All(faces[0].Points, p => Assert.Equal(255, p.Color.A));

            bake.BlackoutAngle = 90f;
            // Saves after changing BlackoutAngle, so the reload must bring back 90 and not a
            // default.
            var saved = scripts.ToSerializedString();

            using (var loaded = new AssemblyCollection(config, saved))
            {
                var restored = Assert.IsType<EdgeBake>(Assert.IsType<ScriptObject>(Assert.Single(loaded.EditTargets)).ScriptMain);
                Assert.Equal(90f, restored.BlackoutAngle);
                Assert.Equal(EdgeBake.SmoothMode.None, restored.Smooth);
            }
        }
    }

    [Serializable]
    public class NotAScript : ISerializable
    {
        /// <summary>
        /// Counts runs of the deserialization constructor; the test below needs it to stay 0, so
        /// the foreign data must be refused before any object of this type is built.
        /// </summary>
        public static int Made;
        public NotAScript() { }
        protected NotAScript(SerializationInfo info, StreamingContext context) { Made++; }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { }
    }

    [Fact]
    public void StoredScriptDataMakesScriptsAndNothingElse()
    {
        var restored = ScriptMain.Utility.FromSerializedString(ScriptMain.Utility.ToSerializedString(new EdgeBake { BlackoutAngle = 90f }), null);
        Assert.Equal(90f, Assert.IsType<EdgeBake>(restored).BlackoutAngle);

        byte[] other;
        using (var stream = new MemoryStream())
        {
            new BinaryFormatter().Serialize(stream, new NotAScript());
            other = stream.ToArray();
        }
        // Refused both with no assembly given and with the EdgeBake assembly given, and null is
        // returned each time.
        Assert.Null(ScriptMain.Utility.FromSerializedByteArray(other, null));
        Assert.Null(ScriptMain.Utility.FromSerializedByteArray(other, typeof(EdgeBake).Assembly));
        Assert.Equal(0, NotAScript.Made);
    }

    public class Defaults { [DefaultValue(3)] public int Size { get; set; } }
    public class Sized { public int Size { get; set; } }

    [Fact]
    public void DefaultsComeFromAnotherTypeWithoutStoppingTheCaller()
    {
        var target = new Sized();
        // Runs on a pool thread with a 5 second limit, so a blocked call fails the test instead of
        // hanging it; the 3 comes from Defaults.Size, matched to Sized.Size by name.
        Assert.True(Task.Run(() => target.ApplyDefeultValueAttributeToProperties(typeof(Defaults), false)).Wait(5000));
        Assert.Equal(3, target.Size);
    }

    public class Owner
    {
        [TypeConverter(typeof(ExpandableInnerObjectConverter))]
        public Point Where { get; set; }
    }

    /// <summary>
    /// A minimal context like a property grid's: it gives the owner and the property, has no
    /// container and no services, and allows every change.
    /// </summary>
    class GridContext : ITypeDescriptorContext
    {
        public GridContext(object instance, PropertyDescriptor property) { Instance = instance; PropertyDescriptor = property; }
        public object Instance { get; }
        public PropertyDescriptor PropertyDescriptor { get; }
        public IContainer Container => null;
        public object GetService(Type serviceType) => null;
        public bool OnComponentChanging() => true;
        public void OnComponentChanged() { }
    }

    [Fact]
    public void InnerConverterConvertsWithTheConverterOfTheValue()
    {
        var owner = new Owner { Where = new Point(1, 2) };
        var property = TypeDescriptor.GetProperties(owner)["Where"];
        var context = new GridContext(owner, property);
        Assert.True(property.Converter.CanConvertFrom(context, typeof(string)));
        // "3, 4" must become Point(3, 4) under the invariant culture, as Point's own converter
        // reads it.
        Assert.Equal(new Point(3, 4), property.Converter.ConvertFrom(context, CultureInfo.InvariantCulture, "3, 4"));
    }

    [Fact]
    public void SourceScriptIsCompiledByRebuild()
    {
        var path = WriteScript("Red.cs", @"
public class Red : UVTexIxveren.Scripting.ScriptMain
{
    public override void OnUVOperation(Face[] faces)
    {
        foreach (var f in faces) foreach (var p in f.Points) p.Color = System.Drawing.Color.Red;
    }
}");
        using (var scripts = new AssemblyCollection(new BakeConfig()))
        {
            var compiled = Assert.IsType<CompiledAssembly>(scripts.AddAssembly(path));
            // A source file yields no objects until it is compiled; the references are set first
            // because Rebuild compiles against them.
            Assert.Empty(compiled.Objects);
            compiled.ReferencedAssemblies = ScriptReferences;
            Assert.True(compiled.Rebuild());

            var script = Assert.Single(compiled.Objects);
            var faces = new[] { Triangle(1, 1, 1, 1, 1) };
            script.OnUVOperation(faces);
            Assert.All(faces[0].Points, p => Assert.Equal(Color.Red.ToArgb(), p.Color.ToArgb()));
        }
    }

    [Fact]
    public void AListWithACompiledSourceScriptAndADllLoadsBackWithBoth()
    {
        var path = WriteScript("Plain.cs", "public class Plain : UVTexIxveren.Scripting.ScriptMain { }");
        string saved;
        using (var scripts = new AssemblyCollection(new BakeConfig()))
        {
            scripts.AddAssembly(OutputFile("EdgeBake.dll"));
            var compiled = (CompiledAssembly)scripts.AddAssembly(path);
            compiled.ReferencedAssemblies = ScriptReferences;
            compiled.AutoCompileOnOpenDialog = true;
            Assert.True(compiled.Rebuild());
            saved = scripts.ToSerializedString();
        }
        using (var loaded = new AssemblyCollection(new BakeConfig(), saved))
        {
            // Both scripts must come back by display name: the DLL's script, and Plain, whose name
            // includes its source file.
            var names = loaded.DisplayNames;
            Assert.Equal(2, names.Length);
            Assert.Contains(names, n => n.StartsWith("鋭角ベイク"));
            Assert.Contains(names, n => n.StartsWith("Plain") && n.Contains("Plain.cs"));
        }
    }

    [Fact]
    public void CompileErrorGivesCompileExceptionWithTheErrors()
    {
        var path = WriteScript("Broken.cs", "public class Broken : UVTexIxveren.Scripting.ScriptMain { int }");
        using (var scripts = new AssemblyCollection(new BakeConfig()))
        {
            var compiled = (CompiledAssembly)scripts.AddAssembly(path);
            compiled.ReferencedAssemblies = ScriptReferences;
            // Broken code makes Rebuild throw, with the compiler errors in the exception's
            // Results.
            var ex = Assert.Throws<CompileException>(() => compiled.Rebuild());
            Assert.True(ex.Results.Errors.HasErrors);
        }
    }

    [Fact]
    public void UnknownFileTypeAndMissingFileAreRefused()
    {
        var path = WriteScript("notes.xyz", "text");
        using (var scripts = new AssemblyCollection(new BakeConfig()))
        {
            var compiled = (CompiledAssembly)scripts.AddAssembly(path);
            // An unsupported extension is accepted by AddAssembly and refused only on Rebuild,
            // while a missing path is refused at once with the scripting library's own
            // FileNotFoundException, not the System.IO one.
            Assert.Throws<FileNotSupportedException>(() => compiled.Rebuild());
            Assert.Throws<UVTexIxveren.Scripting.FileNotFoundException>(() => scripts.AddAssembly(path + ".missing"));
        }
    }
}
