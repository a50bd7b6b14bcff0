/*
 * Checks TypeMismatchException.Message. The constructor text is returned until ExpectedTypeName or
 * ObjectTypeName is set; after that the message names both types, with "<null ObjectTypeName>"
 * shown while the object type is unset.
 */
using BraraLix.Interfaces;
using Xunit;

namespace Tests.P038
{
    public class ContractTests
    {
        [Fact]
        public void TypeMismatchMessageNamesBothTypesOnceEitherIsSet()
        {
            var ex = new TypeMismatchException("plain");
            Assert.Equal("plain", ex.Message);
            ex.ExpectedTypeName = "Folder";
            Assert.Equal("An object of type <null ObjectTypeName> was expected to be of type Folder.", ex.Message);
            ex.ObjectTypeName = "File";
            Assert.Equal("An object of type File was expected to be of type Folder.", ex.Message);
        }
    }
}
