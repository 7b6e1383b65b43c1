/*
 * Shows a function module written on the caller's side, with a console entry point that drives it.
 * The module keeps its flags in one bitmask and writes them as text to a file in a given folder.
 * The file is named after a Guid that is drawn once per instance. Save clears Changed only after
 * the write succeeds, and Remove sets Delete only after the file is deleted. Main needs exactly
 * one argument, the folder. It lists every category's type values, then runs one module through
 * set, save and remove, printing the flags before and after.
 */
using System;
using System.IO;

using Agilent.B1500.Library.ServiceInterface;

namespace Agilent.B1500.Library.Example {
    /// <summary>
    /// A function module as a caller implements it: its flags are saved to FOLDER/&lt;ModuleId&gt;.module.
    /// </summary>
    public class FileModule : IFunctionModule {
        /// <summary>
        /// Drawn once, so Path stays the same file for Save and Remove, and two instances never
        /// share a file.
        /// </summary>
        private Guid id = Guid.NewGuid();
        private ModuleProperties properties = ModuleProperties.None;
        /// <summary>
        /// Not checked here; a missing folder first shows up when Save fails.
        /// </summary>
        private string folder;

        /// <summary>
        /// Construction of a module that is saved in the specified folder.
        /// </summary>
        /// <param name="folder">The folder of the module file.</param>
        public FileModule(string folder) {
            this.folder = folder;
        }

        /// <summary>
        /// Gets the path of the module file.
        /// </summary>
        public string Path {
            get {
                // Guid.ToString() uses the hyphenated 36-character form, so the file is
                // FOLDER/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.module.
                return System.IO.Path.Combine(this.folder, this.id.ToString() + ".module");
            }
        }

        public Guid ModuleId {
            get {
                return this.id;
            }
        }

        public bool IsComposite {
            get {
                // True whenever the Composite bit is set, whatever other bits are also set.
                return (this.properties & ModuleProperties.Composite) != 0;
            }
        }

        public bool IsDelete {
            get {
                return (this.properties & ModuleProperties.Delete) != 0;
            }
        }

        public bool IsModified {
            get {
                return (this.properties & ModuleProperties.Changed) != 0;
            }
        }

        public void Save() {
            try {
                // Overwrites any existing file with the enum's text form; with no flags set the
                // tests expect "None".
                File.WriteAllText(this.Path, this.properties.ToString());
            } catch (IOException e) {
                throw new FunctionModuleSerializationException(this.Path, e);
            }
            // Reached only after a successful write, so a failed Save leaves IsModified true.
            ResetProperty(ModuleProperties.Changed);
        }

        public void Remove() {
            // File.Delete does not throw for an absent file, so Remove works before any Save; if
            // it does throw, the Delete flag stays unset.
            File.Delete(this.Path);
            SetProperty(ModuleProperties.Delete);
        }

        public void SetProperty(ModuleProperties property) {
            // OR only adds bits, so setting a flag that is already set changes nothing.
            this.properties |= property;
        }

        public void ResetProperty(ModuleProperties property) {
            // Clears every bit in the argument and keeps the rest; ResetProperty(All) leaves no
            // flag set.
            this.properties &= ~property;
        }
    }

    /// <summary>
    /// Prints the categories, then saves and removes one module in the folder given.
    /// </summary>
    public static class Program {
        public static int Main(string[] args) {
            if (args.Length != 1) {
                Console.WriteLine("usage: dotnet run --project example -- FOLDER");
                return 1;
            }
            Category[] categories = new Category[] { new CodeModule(), new DataModule(), new CommonProfile(), new MachineProfile(), new PrivateProfile(), new SystemProfile() };
            foreach (Category category in categories) {
                string name = category.GetType().Name + ": CategoryType " + category.CategoryType;
                // Every category that is not a ModuleCategory is cast to ProfileCategory, so
                // another kind of category would throw InvalidCastException here.
                if (category is ModuleCategory) {
                    Console.WriteLine(name + ", ModuleType " + ((ModuleCategory)category).ModuleType);
                } else {
                    Console.WriteLine(name + ", ProfileType " + ((ProfileCategory)category).ProfileType);
                }
            }
            try {
                FileModule module = new FileModule(args[0]);
                // Sets two flags at once; the first PrintFlags shows IsComposite True, IsDelete
                // False, IsModified True.
                module.SetProperty(ModuleProperties.Composite | ModuleProperties.Changed);
                PrintFlags(module);
                module.Save();
                Console.WriteLine("saved " + module.Path);
                module.Remove();
                // After Save and Remove this prints IsComposite True, IsDelete True, IsModified
                // False.
                PrintFlags(module);
                return 0;
            } catch (FunctionLibraryException e) {
                Console.WriteLine(e.Message);
                return 1;
            }
        }

        private static void PrintFlags(IFunctionModule module) {
            Console.WriteLine("IsComposite " + module.IsComposite + ", IsDelete " + module.IsDelete + ", IsModified " + module.IsModified);
        }
    }
}
