/*
 * Encodes values as a self-describing binary message and reads such messages back into
 * code-to-value dictionaries. Serialize writes an optional code byte, then WriteValue writes a
 * type tag and payload: registered custom codecs are tried first, then built-in numbers, ObjectId
 * and strings, then dictionaries and lists recursively, and anything else is nested as its own
 * FastSerializer message. Deserialize walks code and value pairs to the end of the buffer, and
 * ReadValue mirrors each tag. The two codec tables are filled once by the static constructor and
 * only read after that. ForEach stands apart and builds an expression-tree loop over any
 * enumerable.
 */
using Hope.Client.Common;
using Hope.Common.Model;
using MongoDB.Bson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Text;

namespace Hope.Common.Protocol
{
    /// <summary>
    /// The tagged binary message that FastSerializer writes and reads. Each field is its code byte,
    /// then a type tag, then the value, so a message can be read back without its type.
    /// </summary>
    public static class HopeProtocol
    {
        /// <summary>
        /// The type tag written before every value. The tags from Vector on are the custom types
        /// whose codecs are in CustomProtocol.
        /// </summary>
        private enum TypeTag : byte
        {
            /// <summary>
            /// These numbers are the bytes on the wire, and ReadValue casts the read byte straight
            /// to TypeTag. Renumbering a tag therefore changes how every message already written is
            /// read.
            /// </summary>
            Null = 0,
            Byte = 1,
            Bool = 2,
            Short = 3,
            Int = 4,
            Long = 5,
            Float = 6,
            ObjectId = 7,
            String = 8,
            List = 9,
            Dictionary = 10,
            Object = 11,
            /// <summary>
            /// The values from 12 through 19 are unassigned. ReadValue sends any tag its switch
            /// doesn't list to CustomTags, so such a byte throws KeyNotFoundException.
            /// </summary>
            Vector = 20,
            BattleUnitId = 21,
            IntItem = 22,
            ByteItem = 23,
            LandRegion = 24,
            PropRequirementItem = 25,
            LandVector = 26,
            IntIntItem = 27,
            DateTime = 28,
            BoundingBox = 29
        }

        /// <summary>
        /// Joins a custom type's tag to its codec pair. The same instance goes into both tables, so
        /// writing and reading always use one matching pair.
        /// </summary>
        private class CustomType
        {
            public TypeTag Tag;
            public Func<object, byte[]> Serialize;
            public Func<byte[], object> Deserialize;
        }

        /// <summary>
        /// WriteValue looks up the value's exact runtime type here. A subclass of a registered type
        /// finds no entry and falls through to the switch.
        /// </summary>
        private static readonly Dictionary<Type, CustomType> CustomTypes = new Dictionary<Type, CustomType>();
        /// <summary>
        /// The default branch of ReadValue looks up the tag here.
        /// </summary>
        private static readonly Dictionary<TypeTag, CustomType> CustomTags = new Dictionary<TypeTag, CustomType>();

        /// <summary>
        /// Runs once, before the first use of HopeProtocol, so both tables are full before any
        /// Serialize or Deserialize runs.
        /// </summary>
        static HopeProtocol()
        {
            Register(typeof(Vector), TypeTag.Vector, CustomProtocol.SerializeVector, CustomProtocol.DeserializeVector);
            Register(typeof(BattleUnitId), TypeTag.BattleUnitId, CustomProtocol.SerializeBattleUnitId, CustomProtocol.DeserializeBattleUnitId);
            Register(typeof(IntItem), TypeTag.IntItem, CustomProtocol.SerializeGain, CustomProtocol.DeserializeGain);
            Register(typeof(ByteItem), TypeTag.ByteItem, CustomProtocol.SerializeSpell, CustomProtocol.DeserializeSpell);
            Register(typeof(LandRegion), TypeTag.LandRegion, CustomProtocol.SerializeLandRegion, CustomProtocol.DeserializeLandRegion);
            Register(typeof(PropRequirementItem), TypeTag.PropRequirementItem, CustomProtocol.SerializePropRequirementItem, CustomProtocol.DeserializePropRequirementItem);
            Register(typeof(LandVector), TypeTag.LandVector, CustomProtocol.SerializeLandVector, CustomProtocol.DeserializeLandVector);
            Register(typeof(IntIntItem), TypeTag.IntIntItem, CustomProtocol.SerializeIntInt, CustomProtocol.DeserializeIntInt);
            Register(typeof(DateTime), TypeTag.DateTime, CustomProtocol.SerializeDateTime, CustomProtocol.DeserializeDateTime);
            Register(typeof(BoundingBox), TypeTag.BoundingBox, CustomProtocol.SerializeBoundingBox, CustomProtocol.DeserializeBoundingBox);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a type or tag registered twice. Such a throw
        /// inside the static constructor surfaces as TypeInitializationException on every later use
        /// of HopeProtocol.
        /// </summary>
        private static void Register(Type type, TypeTag tag, Func<object, byte[]> serialize, Func<byte[], object> deserialize)
        {
            var customType = new CustomType { Tag = tag, Serialize = serialize, Deserialize = deserialize };
            CustomTypes.Add(type, customType);
            CustomTags.Add(tag, customType);
        }

        /// <summary>
        /// Each typed overload boxes its value and forwards it to the object overload, where it is
        /// dispatched by its runtime type. A boxed value type is never null, so the code is always
        /// written when withCode is set.
        /// </summary>
        public static void Serialize(byte value, byte code, MemoryStream ms, bool withCode)
        {
            Serialize((object)value, code, ms, withCode);
        }

        public static void Serialize(bool value, byte code, MemoryStream ms, bool withCode)
        {
            Serialize((object)value, code, ms, withCode);
        }

        public static void Serialize(short value, byte code, MemoryStream ms, bool withCode)
        {
            Serialize((object)value, code, ms, withCode);
        }

        public static void Serialize(int value, byte code, MemoryStream ms, bool withCode)
        {
            Serialize((object)value, code, ms, withCode);
        }

        public static void Serialize(long value, byte code, MemoryStream ms, bool withCode)
        {
            Serialize((object)value, code, ms, withCode);
        }

        public static void Serialize(float value, byte code, MemoryStream ms, bool withCode)
        {
            Serialize((object)value, code, ms, withCode);
        }

        /// <summary>
        /// DateTime is registered as a custom type, so its bytes come from CustomProtocol. The
        /// tests show that this codec drops the milliseconds.
        /// </summary>
        public static void Serialize(DateTime value, byte code, MemoryStream ms, bool withCode)
        {
            Serialize((object)value, code, ms, withCode);
        }

        public static void Serialize(ObjectId value, byte code, MemoryStream ms, bool withCode)
        {
            Serialize((object)value, code, ms, withCode);
        }

        public static void Serialize(LandVector value, byte code, MemoryStream ms, bool withCode)
        {
            Serialize((object)value, code, ms, withCode);
        }

        public static void Serialize(Vector value, byte code, MemoryStream ms, bool withCode)
        {
            Serialize((object)value, code, ms, withCode);
        }

        /// <summary>
        /// Writes the code, when withCode is set, then the value with its type tag. A null value
        /// with a code is not written at all, so its property keeps its default on reading.
        /// </summary>
        public static void Serialize(object value, byte code, MemoryStream ms, bool withCode)
        {
            // This check runs before any writer exists, so a skipped field adds no bytes and
            // leaves ms.Position where it was.
            if (value == null && withCode)
            {
                return;
            }
            // The writer is not disposed, and leaveOpen true would keep ms open even if it were,
            // so the caller can go on writing fields. Strings go out as UTF-8 with BinaryWriter's
            // 7-bit-encoded length prefix.
            var writer = new BinaryWriter(ms, Encoding.UTF8, true);
            if (withCode)
            {
                writer.Write(code);
            }
            WriteValue(writer, value);
        }

        /// <summary>
        /// Behaves like the object overload: the list goes out under the List tag with every item
        /// tagged on its own, whatever T is, and a null list with a code is skipped.
        /// </summary>
        public static void SerializeListCustom<T>(List<T> list, byte code, MemoryStream ms, bool withCode)
        {
            Serialize((object)list, code, ms, withCode);
        }

        /// <summary>
        /// Items of a list and entries of a dictionary are written without a code; a null one is
        /// written as its tag alone.
        /// </summary>
        private static void WriteValue(BinaryWriter writer, object value)
        {
            // Custom codecs are checked before the switch, so a registered type such as DateTime
            // or Vector never reaches the Object branch.
            if (value != null && CustomTypes.TryGetValue(value.GetType(), out var customType))
            {
                var data = customType.Serialize(value);
                writer.Write((byte)customType.Tag);
                // The payload length is written as a single byte, so each codec's output has to
                // stay within 255 bytes. For example, a Vector encodes to 12 bytes, so on the wire
                // it takes the tag 20, the length 12 and those 12 bytes, 14 bytes in all.
                writer.Write((byte)data.Length);
                writer.Write(data);
                return;
            }
            switch (value)
            {
                case null:
                    writer.Write((byte)TypeTag.Null);
                    break;
                // After each tag, BinaryWriter's fixed little-endian form follows: 1 byte for byte
                // and bool, 2 for short, 4 for int and float, and 8 for long.
                case byte b:
                    writer.Write((byte)TypeTag.Byte);
                    writer.Write(b);
                    break;
                case bool bo:
                    writer.Write((byte)TypeTag.Bool);
                    writer.Write(bo);
                    break;
                case short s:
                    writer.Write((byte)TypeTag.Short);
                    writer.Write(s);
                    break;
                case int i:
                    writer.Write((byte)TypeTag.Int);
                    writer.Write(i);
                    break;
                case long l:
                    writer.Write((byte)TypeTag.Long);
                    writer.Write(l);
                    break;
                case float f:
                    writer.Write((byte)TypeTag.Float);
                    writer.Write(f);
                    break;
                // An ObjectId is its 12 raw bytes with no length prefix, which matches the fixed
                // ReadBytes(12) on the reading side.
                case ObjectId id:
                    writer.Write((byte)TypeTag.ObjectId);
                    writer.Write(id.ToByteArray());
                    break;
                case string str:
                    writer.Write((byte)TypeTag.String);
                    writer.Write(str);
                    break;
                // The dictionary's assembly-qualified type name is written so ReadValue can
                // rebuild the same concrete type. The entry count is a 4-byte int, and each key
                // and value carries its own tag.
                case IDictionary dictionary:
                    writer.Write((byte)TypeTag.Dictionary);
                    writer.Write(value.GetType().AssemblyQualifiedName);
                    writer.Write(dictionary.Count);
                    foreach (DictionaryEntry entry in dictionary)
                    {
                        WriteValue(writer, entry.Key);
                        WriteValue(writer, entry.Value);
                    }
                    break;
                // Arrays and List<T> both land here. Only the count and the tagged items are
                // written, with no element type, so a list always reads back as object[].
                case IList list:
                    writer.Write((byte)TypeTag.List);
                    writer.Write(list.Count);
                    foreach (var item in list)
                    {
                        WriteValue(writer, item);
                    }
                    break;
                default:
                    // Any other class goes as its type and that type's own message.
                    var message = (byte[])typeof(FastSerializer<>).MakeGenericType(value.GetType())
                        .GetMethod("Serialize").Invoke(null, new[] { value });
                    // The nested message is prefixed with its 4-byte length so ReadValue can take
                    // exactly those bytes and hand them to FastSerializer of the named type.
                    writer.Write((byte)TypeTag.Object);
                    writer.Write(value.GetType().AssemblyQualifiedName);
                    writer.Write(message.Length);
                    writer.Write(message);
                    break;
            }
        }

        /// <summary>
        /// Reads a whole message into code -> value. A list comes back as object[], a dictionary
        /// and an object as their own types.
        /// </summary>
        public static void Deserialize(byte[] data, Dictionary<byte, object> dic)
        {
            // Reads pairs until the position reaches data.Length. A message that ends inside a tag
            // or a fixed-size number throws EndOfStreamException.
            var reader = new BinaryReader(new MemoryStream(data));
            while (reader.BaseStream.Position < data.Length)
            {
                var code = reader.ReadByte();
                // The indexer is used rather than Add, so a code that appears twice keeps the
                // later value.
                dic[code] = ReadValue(reader);
            }
        }

        private static object ReadValue(BinaryReader reader)
        {
            // The byte is cast without a range check; any value the switch doesn't name goes to
            // the default branch.
            var tag = (TypeTag)reader.ReadByte();
            switch (tag)
            {
                case TypeTag.Null:
                    return null;
                case TypeTag.Byte:
                    return reader.ReadByte();
                case TypeTag.Bool:
                    return reader.ReadBoolean();
                case TypeTag.Short:
                    return reader.ReadInt16();
                case TypeTag.Int:
                    return reader.ReadInt32();
                case TypeTag.Long:
                    return reader.ReadInt64();
                case TypeTag.Float:
                    return reader.ReadSingle();
                case TypeTag.ObjectId:
                    return new ObjectId(reader.ReadBytes(12));
                case TypeTag.String:
                    return reader.ReadString();
                case TypeTag.Dictionary:
                    // Type.GetType with true throws if the written name can't be resolved in this
                    // process. Activator.CreateInstance needs a parameterless constructor on that
                    // type.
                    var dictionary = (IDictionary)Activator.CreateInstance(Type.GetType(reader.ReadString(), true));
                    var count = reader.ReadInt32();
                    for (var i = 0; i < count; i++)
                    {
                        // The key is read in its own statement so its bytes are consumed before
                        // the value's, following the write order. IDictionary.Add throws on a key
                        // already present or on a key of the wrong type.
                        var key = ReadValue(reader);
                        dictionary.Add(key, ReadValue(reader));
                    }
                    return dictionary;
                case TypeTag.List:
                    // The written count sizes the array up front. Element types are gone at this
                    // point, so a List<IntItem> comes back as object[] holding IntItem values, and
                    // the caller has to convert it.
                    var items = new object[reader.ReadInt32()];
                    for (var i = 0; i < items.Length; i++)
                    {
                        items[i] = ReadValue(reader);
                    }
                    return items;
                case TypeTag.Object:
                    var type = Type.GetType(reader.ReadString(), true);
                    // The 4-byte length is read first, because argument evaluation runs before
                    // ReadBytes takes that many bytes.
                    var message = reader.ReadBytes(reader.ReadInt32());
                    return typeof(FastSerializer<>).MakeGenericType(type)
                        .GetMethod("Deserialize").Invoke(null, new object[] { message });
                default:
                    // For a custom tag, the next byte is the payload length, and that many bytes
                    // go to the registered decoder.
                    return CustomTags[tag].Deserialize(reader.ReadBytes(reader.ReadByte()));
            }
        }

        /// <summary>
        /// A loop over any enumerable expression: each item is assigned to loopVar, then
        /// loopContent runs.
        /// </summary>
        public static Expression ForEach(Expression collection, ParameterExpression loopVar, Expression loopContent)
        {
            // The collection is cast to non-generic IEnumerable, so any enumerable works, but
            // value-type items come out of Current boxed.
            var enumerator = Expression.Variable(typeof(IEnumerator), "enumerator");
            var breakLabel = Expression.Label("LoopBreak");
            return Expression.Block(new[] { enumerator },
                Expression.Assign(enumerator, Expression.Call(Expression.Convert(collection, typeof(IEnumerable)),
                    typeof(IEnumerable).GetMethod("GetEnumerator"))),
                Expression.Loop(
                    Expression.IfThenElse(
                        Expression.Call(enumerator, typeof(IEnumerator).GetMethod("MoveNext")),
                        Expression.Block(new[] { loopVar },
                            Expression.Assign(loopVar, Expression.Convert(Expression.Property(enumerator, "Current"), loopVar.Type)),
                            loopContent),
                        Expression.Break(breakLabel)),
                    breakLabel));
        }
    }
}
