/*
 * Checks that SerializationManager turns a data-contract object into bytes and back when given its
 * type, and that reading those bytes as another contract type throws SerializationException.
 */
using System.Runtime.Serialization;
using Xunit;

namespace PelvoZa.libSvUtilities.Tests
{
    public class SerializationManagerTests
    {
        [DataContract]
        public class Point
        {
            [DataMember]
            public int X { get; set; }
            [DataMember]
            public string Label { get; set; }
        }

        [DataContract]
        public class Other
        {
            [DataMember]
            public int X { get; set; }
        }

        [Fact]
        public void ObjectRoundTripsThroughBytes()
        {
            byte[] bytes = SerializationManager.Serialize(new Point { X = 7, Label = "seven" });

            // Deserialize returns an object, so the caller casts it to the type it passed.
            Point point = (Point)SerializationManager.Deserialize(typeof(Point), bytes);

            Assert.Equal(7, point.X);
            Assert.Equal("seven", point.Label);
        }

        [Fact]
        public void DeserializeWithAnotherTypeThrows()
        {
            byte[] bytes = SerializationManager.Serialize(new Point { X = 7 });

            // Other shares the member X with Point, yet the bytes are rejected, so matching
            // members alone do not make two types interchangeable.
            Assert.Throws<SerializationException>(() => SerializationManager.Deserialize(typeof(Other), bytes));
        }
    }
}
