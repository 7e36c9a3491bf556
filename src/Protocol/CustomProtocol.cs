/*
 * Converts protocol values to and from byte arrays. Arbitrary objects go through BinaryFormatter,
 * and ProtocolTypeBinder limits which types deserialization may create. Fixed-size structs use
 * hand-written layouts, so each Serialize method and its Deserialize partner must agree on offsets
 * and widths. Floats are written big-endian on any host, while integers go through BitConverter
 * and follow the host's byte order. Dates are stored as whole seconds counted from StartTime.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Hope.Common.Model;

namespace Hope.Common.Protocol
{
    public static class CustomProtocol
    {
        /// <summary>
        /// Writes x with BinaryFormatter, which throws unless x's type is marked serializable.
        /// </summary>
        public static byte[] SerializeDataContract(object x)
        {
            MemoryStream mStream = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(mStream, x);
            return mStream.ToArray();
        }

        public static object DeserializeDataContract(byte[] data)
        {
            MemoryStream mStream = new MemoryStream();
            // The binder is attached before Deserialize runs, so every type named in the stream is
            // resolved through ProtocolTypeBinder.
            BinaryFormatter bf = new BinaryFormatter { Binder = new ProtocolTypeBinder() };
            mStream.Write(data, 0, data.Length);
            // The stream is rewound after the write; otherwise Deserialize would start reading at
            // its end.
            mStream.Position = 0;
            object readData = bf.Deserialize(mStream);
            return readData;
        }

        private sealed class ProtocolTypeBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the name without throwing, then rejects unknown and disallowed types alike
            /// with SerializationException, which aborts the whole deserialization.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowedType(type))
                {
                    throw new SerializationException("Type is not allowed: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Checks arrays by their element type, rejects delegates and requires every generic
            /// argument to pass. It then accepts any type from this assembly or the MongoDB.Bson
            /// assembly, and from the core library only types in System, System.Collections or
            /// System.Collections.Generic, excluding DelegateSerializationHolder.
            /// Dictionary&lt;byte, object&gt; passes because byte, object and Dictionary all live
            /// in allowed core namespaces.
            /// </summary>
            private static bool IsAllowedType(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowedType(type.GetElementType());
                }
                if (typeof(Delegate).IsAssignableFrom(type))
                {
                    return false;
                }
                if (type.IsGenericType)
                {
                    foreach (var argument in type.GetGenericArguments())
                    {
                        if (!IsAllowedType(argument))
                        {
                            return false;
                        }
                    }
                }
                var assembly = type.Assembly;
                if (assembly == typeof(CustomProtocol).Assembly || assembly == typeof(MongoDB.Bson.ObjectId).Assembly)
                {
                    return true;
                }
                return assembly == typeof(object).Assembly
                    && (type.Namespace == "System" || type.Namespace == "System.Collections" || type.Namespace == "System.Collections.Generic")
                    && type.Name != "DelegateSerializationHolder";
            }
        }

        /// <summary>
        /// The Unix epoch converted to this machine's local time, the base from which both date
        /// methods count seconds.
        /// </summary>
        public static DateTime StartTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));

        /// <summary>
        /// Copies the float's four bytes into dst at offset and reverses them on little-endian
        /// hosts, so the output is always big-endian; 1.0f becomes 3F 80 00 00.
        /// </summary>
        static void SerializeFloat(float x, byte[] dst, int offset)
        {
            float[] f = new float[1];
            f[0] = x;
            Buffer.BlockCopy(f, 0, dst, offset, 4);
            if (BitConverter.IsLittleEndian)
            {
                byte b0 = dst[0 + offset];
                byte b1 = dst[1 + offset];
                dst[0 + offset] = dst[3 + offset];
                dst[1 + offset] = dst[2 + offset];
                dst[2 + offset] = b1;
                dst[3 + offset] = b0;
            }
        }
        /// <summary>
        /// Undoes SerializeFloat: on little-endian hosts it copies the four bytes in reverse into a
        /// temporary array, and on other hosts it reads them in place.
        /// </summary>
        static float DeserializeFloat(byte[] data, int offset)
        {
            if (BitConverter.IsLittleEndian)
            {
                byte[] dstBy = new byte[] { data[3 + offset], data[2 + offset], data[1 + offset], data[offset] };
                return BitConverter.ToSingle(dstBy, 0);
            }
            else
            {
                return BitConverter.ToSingle(data, offset);
            }
        }
        /// <summary>
        /// Writes X, Y and Z as big-endian floats at offsets 0, 4 and 8, the same offsets
        /// DeserializeVector reads.
        /// </summary>
        public static byte[] SerializeVector(object x)
        {
            var a = (Vector)x;
            byte[] data = new byte[12];

            SerializeFloat(a.X, data, 0);
            SerializeFloat(a.Y, data, 4);
            SerializeFloat(a.Z, data, 8);

            return data;
        }
        /// <summary>
        /// Packs Camp*100 + Row*10 + Order into one byte, so Camp 2, Row 1 and Order 3 give 213.
        /// </summary>
        public static byte[] SerializeBattleUnitId(object x)
        {
            var a = (BattleUnitId)x;
            byte db = (byte)((byte)a.Camp * 100 + (byte)a.Row * 10 + (byte)a.Order);
            var bytes = new byte[] { db };

            return bytes;
        }
        /// <summary>
        /// Decodes by range. Above 200 means 蓝方, otherwise 红方. A remainder above 20 means 后排 with
        /// order remainder minus 20, otherwise 前排 with order remainder minus 10. For 213 that gives
        /// 蓝方, 前排 and order 3.
        /// </summary>
        public static object DeserializeBattleUnitId(byte[] data)
        {
            var b = data[0];

            BattleCamp bc;
            BattleRow br;
            BattleUnitOrder bo;
            if (b > 200)
            {
                bc = BattleCamp.蓝方;
                if (b - 200 > 20)
                {
                    br = BattleRow.后排;
                    bo = (BattleUnitOrder)(b - 200 - 20);
                }
                else
                {
                    br = BattleRow.前排;
                    bo = (BattleUnitOrder)(b - 200 - 10);
                }
            }
            else
            {
                bc = BattleCamp.红方;
                if (b - 100 > 20)
                {
                    br = BattleRow.后排;
                    bo = (BattleUnitOrder)(b - 100 - 20);
                }
                else
                {
                    br = BattleRow.前排;
                    bo = (BattleUnitOrder)(b - 100 - 10);
                }
            }

            return new BattleUnitId(bc, br, bo);
        }
        /// <summary>
        /// Five bytes: Id at byte 0, then V at bytes 1 to 4 in host byte order.
        /// </summary>
        public static byte[] SerializeGain(object x)
        {
            var a = (IntItem)x;
            var data = new byte[5];

            var b = BitConverter.GetBytes(a.V);
            data[0] = a.Id;
            Buffer.BlockCopy(b, 0, data, 1, 4);

            return data;
        }
        public static object DeserializeGain(byte[] data)
        {
            var item = new IntItem()
            {
                Id = data[0],
                V = BitConverter.ToInt32(data, 1)
            };

            return item;
        }
        /// <summary>
        /// Two bytes: Id, then V cast to a byte.
        /// </summary>
        public static byte[] SerializeSpell(object x)
        {
            var a = (ByteItem)x;
            var data = new byte[2];

            data[0] = a.Id;
            data[1] = (byte)a.V;

            return data;
        }
        public static object DeserializeSpell(byte[] data)
        {
            var item = new ByteItem()
            {
                Id = data[0],
                V = data[1]
            };

            return item;
        }
        /// <summary>
        /// Two bytes, RegionX then RegionY, which DeserializeLandRegion reads back in the same
        /// order.
        /// </summary>
        public static byte[] SerializeLandRegion(object x)
        {
            var a = (LandRegion)x;
            var data = new byte[2];

            data[0] = a.RegionX;
            data[1] = a.RegionY;

            return data;
        }
        public static object DeserializeLandRegion(byte[] data)
        {
            var item = new LandRegion(data[0],data[1]);

            return item;
        }

        /// <summary>
        /// Ten bytes: the 16-bit PropTypeId at offset 0, RequirementAmount at 2 and RealAmount at
        /// 6, each in host byte order.
        /// </summary>
        public static byte[] SerializePropRequirementItem(object x)
        {
            var p = (PropRequirementItem)x;
            var data = new byte[10];
            Buffer.BlockCopy(BitConverter.GetBytes(p.PropTypeId), 0, data, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(p.RequirementAmount), 0, data, 2, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(p.RealAmount), 0, data, 6, 4);
            return data;
        }

        public static object DeserializePropRequirementItem(byte[] data)
        {
            var item = new PropRequirementItem
            {
                PropTypeId = BitConverter.ToInt16(data, 0),
                RequirementAmount = BitConverter.ToInt32(data, 2),
                RealAmount = BitConverter.ToInt32(data, 6)
            };

            return item;
        }

        /// <summary>
        /// Four bytes: X at offset 0 and Y at offset 2, two bytes each, read back as 16-bit values.
        /// </summary>
        public static byte[] SerializeLandVector(object x)
        {
            var l = (LandVector)x;
            var data = new byte[4];

            var xbyte = BitConverter.GetBytes(l.X);
            var ybyte = BitConverter.GetBytes(l.Y);

            Buffer.BlockCopy(xbyte, 0, data, 0, 2);
            Buffer.BlockCopy(ybyte, 0, data, 2, 2);

            return data;
        }

        public static object DeserializeLandVector(byte[] data)
        {
            return new LandVector(BitConverter.ToInt16(data, 0), BitConverter.ToInt16(data, 2));
        }

        /// <summary>
        /// Eight bytes: Id at offset 0 and V at offset 4, each a 32-bit value in host byte order.
        /// </summary>
        public static byte[] SerializeIntInt(object x)
        {
            var a = (IntIntItem)x;
            var data = new byte[8];

            var idByte = BitConverter.GetBytes(a.Id);
            var vByte = BitConverter.GetBytes(a.V);

            Buffer.BlockCopy(idByte, 0, data, 0, 4);
            Buffer.BlockCopy(vByte, 0, data, 4, 4);

            return data;
        }
        public static object DeserializeIntInt(byte[] data)
        {
            var item = new IntIntItem()
            {
                Id = BitConverter.ToInt32(data, 0),
                V = BitConverter.ToInt32(data, 4)
            };

            return item;
        }

        /// <summary>
        /// Stores whole seconds since StartTime as a 32-bit int and drops any fraction, so a time
        /// 90.7 seconds after StartTime is written as 90; earlier times give negative counts.
        /// </summary>
        public static byte[] SerializeDateTime(object x)
        {
            var a = (DateTime)x;
            int result = (int)(a - StartTime).TotalSeconds;
            var data =new byte[4] ;
            Buffer.BlockCopy(BitConverter.GetBytes(result),0,data,0,4);
            return data;
        }

        /// <summary>
        /// Adds the stored seconds back onto StartTime, so the result has no sub-second part.
        /// </summary>
        public static object DeserializeDateTime(byte[] data)
        {
            var seconds = BitConverter.ToInt32(data, 0);
            var item = StartTime.AddSeconds(seconds);

            return item;
        }

        public static object DeserializeVector(byte[] data)
        {
            return new Vector(DeserializeFloat(data, 0), DeserializeFloat(data, 4), DeserializeFloat(data, 8));
        }
        /// <summary>
        /// Writes Min, then Max, each as three big-endian floats, 24 bytes in all;
        /// DeserializeBoundingBox reads the same six offsets.
        /// </summary>
        public static  byte[] SerializeBoundingBox(object x)
        {
            var a = (Client.Common.BoundingBox)x;
            byte[] data = new byte[24];

            SerializeFloat(a.Min.X, data, 0);
            SerializeFloat(a.Min.Y, data, 4);
            SerializeFloat(a.Min.Z, data, 8);
            SerializeFloat(a.Max.X, data, 12);
            SerializeFloat(a.Max.Y, data, 16);
            SerializeFloat(a.Max.Z, data, 20);

            return data;
        }
        public static object DeserializeBoundingBox(byte[] data)
        {
            return new Client.Common.BoundingBox() { Min = new Vector(DeserializeFloat(data, 0), DeserializeFloat(data, 4), DeserializeFloat(data, 8)), Max = new Vector(DeserializeFloat(data, 12), DeserializeFloat(data, 16), DeserializeFloat(data, 20)) };
        }
    }
}
