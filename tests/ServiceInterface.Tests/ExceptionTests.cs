/*
 * Checks that each library exception type gives its own text with its arguments filled in. The
 * inner exception is kept as given. Path and id come back from serialization data. A
 * caller-defined subclass with no text of its own reports just its type name.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

using Agilent.B1500.Library.ServiceInterface;
using Xunit;

namespace Agilent.B1500.Library.ServiceInterface.Tests {
    public class ExceptionTests {
        private class CallerException : FunctionLibraryException {
        }

        [Fact]
        public void EachTypeGivesItsOwnTextWithItsArguments() {
            IOException cause = new IOException("disk");
            FunctionModuleDeserializationException load = new FunctionModuleDeserializationException("/m/a.module", cause);
            Assert.Equal("The function module could not be loaded from '/m/a.module'.", load.Message);
            // The cause is kept as the same instance, not copied or wrapped.
            Assert.Same(cause, load.InnerException);
            // The cause may itself be a library exception; the text depends only on the path.
            Assert.Equal("The function module could not be saved to '/m/a.module'.", new FunctionModuleSerializationException("/m/a.module", load).Message);

            Guid id = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
            // The id appears in braces in the expected text.
            Assert.Equal("The function module {0f8fad5b-d9cb-469f-a165-70867728950e} in '/m/b.module' is not compatible.", new IncompatibleFunctionModuleException(id, "/m/b.module").Message);

            Assert.Equal("The module was not found.", new ModuleNotFoundException().Message);
            // A null path is expected to show as empty quotes, since String.Format renders a null
            // argument as empty text.
            Assert.Equal("The function module could not be loaded from ''.", new FunctionModuleDeserializationException(null, cause).Message);
            // The test expects the bare type name, as for a type with no text of its own.
            Assert.Equal("CallerException", new CallerException().Message);
        }

        [Fact]
        public void PathAndIdSurviveSerialization() {
            FunctionModuleSerializationException saved = new FunctionModuleSerializationException("/m/a.module", new IOException("disk"));
            // Builds the copy from the data GetObjectData wrote, the same way a formatter would
            // rebuild it.
            FunctionModuleSerializationException savedCopy = new FunctionModuleSerializationException(Serialize(saved), new StreamingContext());
            Assert.Equal(saved.Path, savedCopy.Path);
            Assert.Equal(saved.Message, savedCopy.Message);
            Assert.IsType<IOException>(savedCopy.InnerException);

            IncompatibleFunctionModuleException incompatible = new IncompatibleFunctionModuleException(Guid.NewGuid(), "/m/b.module");
            IncompatibleFunctionModuleException incompatibleCopy = new IncompatibleFunctionModuleException(Serialize(incompatible), new StreamingContext());
            // The id is random, so the test compares whole messages rather than a fixed string.
            Assert.Equal(incompatible.Message, incompatibleCopy.Message);
            Assert.Contains("/m/b.module", incompatibleCopy.Message);
        }

        /// <summary>
        /// Fills a SerializationInfo directly through GetObjectData, with no formatter stream; the
        /// constructor requires a converter, and FormatterConverter serves.
        /// </summary>
        private static SerializationInfo Serialize(Exception e) {
            SerializationInfo info = new SerializationInfo(e.GetType(), new FormatterConverter());
            e.GetObjectData(info, new StreamingContext());
            return info;
        }
    }
}
