/*
 * Holds seventeen integer counters (three 64-bit, fourteen 32-bit) as a protocol buffers message
 * and converts them to and from the binary wire format. Values enter an instance through the
 * property setters, the copy constructor, MergeFrom from another instance, or MergeFrom from a
 * CodedInputStream. They leave through WriteTo, whose byte count CalculateSize must predict
 * exactly. All of these paths treat zero as "not set": zero fields are not written, hashed or
 * merged over. Tags the reader does not recognise are kept in _unknownFields and written back
 * after the known fields, so a parse-then-write round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protobuf {

    /// <summary>
    /// 主城货币
    /// </summary>
    public sealed class Currency : pb::IMessage<Currency> {
        /// <summary>
        /// Stays null until an unrecognised tag is read or merged in, so every method that uses it
        /// checks for null first or goes through a static helper.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>Field number for the "gold" field.</summary>
        public const int GoldFieldNumber = 1;
        /// <summary>
        /// Backing field for field number 1; its wire tag is 1 &lt;&lt; 3 | 0 (varint wire type) =
        /// 8, the value used by WriteTo and matched by MergeFrom.
        /// </summary>
        private long gold_;

        /// <summary>Field number for the "diamond" field.</summary>
        public const int DiamondFieldNumber = 2;
        private long diamond_;

        /// <summary>Field number for the "bus" field.</summary>
        public const int BusFieldNumber = 3;
        private int bus_;

        /// <summary>Field number for the "concert" field.</summary>
        public const int ConcertFieldNumber = 4;
        private int concert_;

        /// <summary>Field number for the "shears" field.</summary>
        public const int ShearsFieldNumber = 5;
        private int shears_;

        /// <summary>Field number for the "oil_drum" field.</summary>
        public const int OilDrumFieldNumber = 6;
        private int oilDrum_;

        /// <summary>Field number for the "water_tank" field.</summary>
        public const int WaterTankFieldNumber = 7;
        private int waterTank_;

        /// <summary>Field number for the "time_pause" field.</summary>
        public const int TimePauseFieldNumber = 8;
        private int timePause_;

        /// <summary>Field number for the "deep_water_bomb" field.</summary>
        public const int DeepWaterBombFieldNumber = 9;
        private int deepWaterBomb_;

        /// <summary>Field number for the "fish_gold" field.</summary>
        public const int FishGoldFieldNumber = 10;
        /// <summary>
        /// The third of the three 64-bit counters, next to gold_ and diamond_; it is written with
        /// WriteInt64 and sized with ComputeInt64Size, while the other fourteen use the Int32
        /// versions.
        /// </summary>
        private long fishGold_;

        /// <summary>Field number for the "bait" field.</summary>
        public const int BaitFieldNumber = 11;
        private int bait_;

        /// <summary>Field number for the "fishnet" field.</summary>
        public const int FishnetFieldNumber = 12;
        private int fishnet_;

        /// <summary>Field number for the "electric_bomb" field.</summary>
        public const int ElectricBombFieldNumber = 13;
        private int electricBomb_;

        /// <summary>Field number for the "ad_free_coupons" field.</summary>
        public const int AdFreeCouponsFieldNumber = 14;
        private int adFreeCoupons_;

        /// <summary>Field number for the "flyer" field.</summary>
        public const int FlyerFieldNumber = 15;
        private int flyer_;

        /// <summary>Field number for the "exchange_coupons" field.</summary>
        public const int ExchangeCouponsFieldNumber = 16;
        /// <summary>
        /// Field number 16 gives tag 16 &lt;&lt; 3 = 128, which no longer fits in one varint byte
        /// and is encoded as the two bytes 128, 1; this is why its size adds 2 rather than 1.
        /// </summary>
        private int exchangeCoupons_;

        /// <summary>Field number for the "points" field.</summary>
        public const int PointsFieldNumber = 17;
        /// <summary>
        /// Field number 17 gives tag 136, also two varint bytes (136, 1), like exchangeCoupons_.
        /// </summary>
        private int points_;

        /// <summary>
        /// One shared parser whose factory supplies a fresh empty Currency; the library then fills
        /// it through MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<Currency> _parser = new pb::MessageParser<Currency>(() => new Currency());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Currency> Parser {
            get { return _parser; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Depends on Currency being the fourth message type, index 3, in ResponseReflection's
            // descriptor; reordering the messages there would point this at a different type.
            get { return ResponseReflection.Descriptor.MessageTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Currency() {
        }

        /// <summary>
        /// Copies every scalar field one by one; a field added to the message must also be added
        /// here, or clones would silently drop it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Currency(Currency other) : this() {
            gold_ = other.gold_;
            diamond_ = other.diamond_;
            bus_ = other.bus_;
            concert_ = other.concert_;
            shears_ = other.shears_;
            oilDrum_ = other.oilDrum_;
            waterTank_ = other.waterTank_;
            timePause_ = other.timePause_;
            deepWaterBomb_ = other.deepWaterBomb_;
            fishGold_ = other.fishGold_;
            bait_ = other.bait_;
            fishnet_ = other.fishnet_;
            electricBomb_ = other.electricBomb_;
            adFreeCoupons_ = other.adFreeCoupons_;
            flyer_ = other.flyer_;
            exchangeCoupons_ = other.exchangeCoupons_;
            points_ = other.points_;
            // The unknown fields are cloned rather than assigned, so the new instance does not
            // share a mutable set with the source.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Currency Clone() {
            // Returns an independent copy via the copy constructor; changing the clone leaves this
            // instance untouched.
            return new Currency(this);
        }

        /// <summary>
        ///  金币
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long Gold {
            get { return gold_; }
            set {
                // No range check is made here or in the other setters; negative values are stored
                // as given and, as varints, take ten bytes each on the wire.
                gold_ = value;
            }
        }

        /// <summary>
        ///  钻石
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long Diamond {
            get { return diamond_; }
            set {
                diamond_ = value;
            }
        }

        /// <summary>
        ///  公交票
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Bus {
            get { return bus_; }
            set {
                bus_ = value;
            }
        }

        /// <summary>
        ///  演唱会门票
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Concert {
            get { return concert_; }
            set {
                concert_ = value;
            }
        }

        /// <summary>
        ///  剪刀
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Shears {
            get { return shears_; }
            set {
                shears_ = value;
            }
        }

        /// <summary>
        ///  油桶
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int OilDrum {
            get { return oilDrum_; }
            set {
                oilDrum_ = value;
            }
        }

        /// <summary>
        ///  水瓶
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int WaterTank {
            get { return waterTank_; }
            set {
                waterTank_ = value;
            }
        }

        /// <summary>
        ///  暂停券
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int TimePause {
            get { return timePause_; }
            set {
                timePause_ = value;
            }
        }

        /// <summary>
        ///  深水炸弹
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int DeepWaterBomb {
            get { return deepWaterBomb_; }
            set {
                deepWaterBomb_ = value;
            }
        }

        /// <summary>
        ///  鱼金币
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long FishGold {
            get { return fishGold_; }
            set {
                fishGold_ = value;
            }
        }

        /// <summary>
        ///  鱼饵
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Bait {
            get { return bait_; }
            set {
                bait_ = value;
            }
        }

        /// <summary>
        ///  渔网
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Fishnet {
            get { return fishnet_; }
            set {
                fishnet_ = value;
            }
        }

        /// <summary>
        ///  电磁炸弹
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ElectricBomb {
            get { return electricBomb_; }
            set {
                electricBomb_ = value;
            }
        }

        /// <summary>
        ///  去广告券
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int AdFreeCoupons {
            get { return adFreeCoupons_; }
            set {
                adFreeCoupons_ = value;
            }
        }

        /// <summary>
        ///  飞机
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Flyer {
            get { return flyer_; }
            set {
                flyer_ = value;
            }
        }

        /// <summary>
        ///  兑换礼券
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ExchangeCoupons {
            get { return exchangeCoupons_; }
            set {
                exchangeCoupons_ = value;
            }
        }

        /// <summary>
        ///  积分
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Points {
            get { return points_; }
            set {
                points_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            // Any object that is not a Currency becomes null through the as-cast and so compares
            // unequal.
            return Equals(other as Currency);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Currency other) {
            // A null argument is never equal; the reference check that follows skips the
            // field-by-field walk when comparing an instance with itself.
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Gold != other.Gold) return false;
            if (Diamond != other.Diamond) return false;
            if (Bus != other.Bus) return false;
            if (Concert != other.Concert) return false;
            if (Shears != other.Shears) return false;
            if (OilDrum != other.OilDrum) return false;
            if (WaterTank != other.WaterTank) return false;
            if (TimePause != other.TimePause) return false;
            if (DeepWaterBomb != other.DeepWaterBomb) return false;
            if (FishGold != other.FishGold) return false;
            if (Bait != other.Bait) return false;
            if (Fishnet != other.Fishnet) return false;
            if (ElectricBomb != other.ElectricBomb) return false;
            if (AdFreeCoupons != other.AdFreeCoupons) return false;
            if (Flyer != other.Flyer) return false;
            if (ExchangeCoupons != other.ExchangeCoupons) return false;
            if (Points != other.Points) return false;
            // The static object.Equals treats two null unknown-field sets as equal, so two
            // messages with no unrecognised tags match on their known fields alone.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Starts at 1 and XORs in the hash of each non-zero field, which matches Equals: zero
            // fields add nothing, so equal messages hash alike. Distinct messages can collide; Bus
            // = 5 with Concert = 5 gives 1 ^ 5 ^ 5 = 1, the same as an empty message, and Equals
            // still tells them apart.
            int hash = 1;
            if (Gold != 0L) hash ^= Gold.GetHashCode();
            if (Diamond != 0L) hash ^= Diamond.GetHashCode();
            if (Bus != 0) hash ^= Bus.GetHashCode();
            if (Concert != 0) hash ^= Concert.GetHashCode();
            if (Shears != 0) hash ^= Shears.GetHashCode();
            if (OilDrum != 0) hash ^= OilDrum.GetHashCode();
            if (WaterTank != 0) hash ^= WaterTank.GetHashCode();
            if (TimePause != 0) hash ^= TimePause.GetHashCode();
            if (DeepWaterBomb != 0) hash ^= DeepWaterBomb.GetHashCode();
            if (FishGold != 0L) hash ^= FishGold.GetHashCode();
            if (Bait != 0) hash ^= Bait.GetHashCode();
            if (Fishnet != 0) hash ^= Fishnet.GetHashCode();
            if (ElectricBomb != 0) hash ^= ElectricBomb.GetHashCode();
            if (AdFreeCoupons != 0) hash ^= AdFreeCoupons.GetHashCode();
            if (Flyer != 0) hash ^= Flyer.GetHashCode();
            if (ExchangeCoupons != 0) hash ^= ExchangeCoupons.GetHashCode();
            if (Points != 0) hash ^= Points.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            // Produces the library's diagnostic JSON text, meant for logs and debugging rather
            // than for parsing back.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Zero is the default, so zero fields are skipped and a reader gets zero back simply
            // by not seeing the tag; an all-zero message with no unknown fields writes no bytes at
            // all.
            if (Gold != 0L) {
                // Tag 8 is field 1 with varint wire type, and each later tag rises by 8 per field
                // number: 16, 24 and so on up to 120 for field 15.
                output.WriteRawTag(8);
                output.WriteInt64(Gold);
            }
            if (Diamond != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(Diamond);
            }
            if (Bus != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Bus);
            }
            if (Concert != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(Concert);
            }
            if (Shears != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(Shears);
            }
            if (OilDrum != 0) {
                output.WriteRawTag(48);
                output.WriteInt32(OilDrum);
            }
            if (WaterTank != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(WaterTank);
            }
            if (TimePause != 0) {
                output.WriteRawTag(64);
                output.WriteInt32(TimePause);
            }
            if (DeepWaterBomb != 0) {
                output.WriteRawTag(72);
                output.WriteInt32(DeepWaterBomb);
            }
            if (FishGold != 0L) {
                output.WriteRawTag(80);
                output.WriteInt64(FishGold);
            }
            if (Bait != 0) {
                output.WriteRawTag(88);
                output.WriteInt32(Bait);
            }
            if (Fishnet != 0) {
                output.WriteRawTag(96);
                output.WriteInt32(Fishnet);
            }
            if (ElectricBomb != 0) {
                output.WriteRawTag(104);
                output.WriteInt32(ElectricBomb);
            }
            if (AdFreeCoupons != 0) {
                output.WriteRawTag(112);
                output.WriteInt32(AdFreeCoupons);
            }
            if (Flyer != 0) {
                output.WriteRawTag(120);
                output.WriteInt32(Flyer);
            }
            if (ExchangeCoupons != 0) {
                // The two raw bytes 128, 1 are the varint form of tag 128 for field 16; a single
                // byte 128 would be read as an unfinished varint.
                output.WriteRawTag(128, 1);
                output.WriteInt32(ExchangeCoupons);
            }
            if (Points != 0) {
                output.WriteRawTag(136, 1);
                output.WriteInt32(Points);
            }
            // Unknown fields are written last, after all known fields, in the order they were
            // collected.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            // Must agree byte for byte with WriteTo, since callers can allocate a buffer of this
            // size before writing. Example: Gold = 300 alone costs 1 tag byte plus 2 varint bytes,
            // giving 3.
            int size = 0;
            if (Gold != 0L) {
                // The leading 1 is the one-byte tag for field numbers 1 to 15.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
            }
            if (Diamond != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Diamond);
            }
            if (Bus != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bus);
            }
            if (Concert != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Concert);
            }
            if (Shears != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Shears);
            }
            if (OilDrum != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(OilDrum);
            }
            if (WaterTank != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(WaterTank);
            }
            if (TimePause != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimePause);
            }
            if (DeepWaterBomb != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeepWaterBomb);
            }
            if (FishGold != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(FishGold);
            }
            if (Bait != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bait);
            }
            if (Fishnet != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Fishnet);
            }
            if (ElectricBomb != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ElectricBomb);
            }
            if (AdFreeCoupons != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(AdFreeCoupons);
            }
            if (Flyer != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Flyer);
            }
            if (ExchangeCoupons != 0) {
                // Fields 16 and 17 have two-byte tags, so their size starts at 2; if WriteTo used
                // other tags, this constant would have to change with them.
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(ExchangeCoupons);
            }
            if (Points != 0) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(Points);
            }
            if (_unknownFields != null) {
                // Adds the encoded size of whatever unknown fields were kept, because WriteTo
                // emits them too.
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Currency other) {
            // Merging from null leaves this instance unchanged instead of throwing.
            if (other == null) {
                return;
            }
            // Only non-zero values overwrite, so a merge can never reset a field to zero. Example:
            // Gold = 5 merged with other.Gold = 0 stays 5, while other.Gold = 7 makes it 7.
            if (other.Gold != 0L) {
                Gold = other.Gold;
            }
            if (other.Diamond != 0L) {
                Diamond = other.Diamond;
            }
            if (other.Bus != 0) {
                Bus = other.Bus;
            }
            if (other.Concert != 0) {
                Concert = other.Concert;
            }
            if (other.Shears != 0) {
                Shears = other.Shears;
            }
            if (other.OilDrum != 0) {
                OilDrum = other.OilDrum;
            }
            if (other.WaterTank != 0) {
                WaterTank = other.WaterTank;
            }
            if (other.TimePause != 0) {
                TimePause = other.TimePause;
            }
            if (other.DeepWaterBomb != 0) {
                DeepWaterBomb = other.DeepWaterBomb;
            }
            if (other.FishGold != 0L) {
                FishGold = other.FishGold;
            }
            if (other.Bait != 0) {
                Bait = other.Bait;
            }
            if (other.Fishnet != 0) {
                Fishnet = other.Fishnet;
            }
            if (other.ElectricBomb != 0) {
                ElectricBomb = other.ElectricBomb;
            }
            if (other.AdFreeCoupons != 0) {
                AdFreeCoupons = other.AdFreeCoupons;
            }
            if (other.Flyer != 0) {
                Flyer = other.Flyer;
            }
            if (other.ExchangeCoupons != 0) {
                ExchangeCoupons = other.ExchangeCoupons;
            }
            if (other.Points != 0) {
                Points = other.Points;
            }
            // Combines both unknown-field sets rather than replacing this one, keeping the tags
            // already held.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop; each pass reads one tag
            // and then the value that follows it.
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                    // Any tag not listed below is stored in _unknownFields, including a known
                    // field number arriving with a non-varint wire type, since its tag differs
                    // from the listed one.
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    // If the same tag appears more than once, each read overwrites the last, so
                    // the final value in the stream wins.
                    case 8: {
                        Gold = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        Diamond = input.ReadInt64();
                        break;
                    }
                    case 24: {
                        Bus = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        Concert = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        Shears = input.ReadInt32();
                        break;
                    }
                    case 48: {
                        OilDrum = input.ReadInt32();
                        break;
                    }
                    case 56: {
                        WaterTank = input.ReadInt32();
                        break;
                    }
                    case 64: {
                        TimePause = input.ReadInt32();
                        break;
                    }
                    case 72: {
                        DeepWaterBomb = input.ReadInt32();
                        break;
                    }
                    case 80: {
                        FishGold = input.ReadInt64();
                        break;
                    }
                    case 88: {
                        Bait = input.ReadInt32();
                        break;
                    }
                    case 96: {
                        Fishnet = input.ReadInt32();
                        break;
                    }
                    case 104: {
                        ElectricBomb = input.ReadInt32();
                        break;
                    }
                    case 112: {
                        AdFreeCoupons = input.ReadInt32();
                        break;
                    }
                    case 120: {
                        Flyer = input.ReadInt32();
                        break;
                    }
                    // ReadTag has already decoded the two bytes 128, 1 into the single number 128,
                    // so the case label uses the decoded tag rather than the raw bytes.
                    case 128: {
                        ExchangeCoupons = input.ReadInt32();
                        break;
                    }
                    // Decoded tag 136 (raw bytes 136, 1) is field 17; as with every case here, the
                    // value is read as a varint regardless of its size.
                    case 136: {
                        Points = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }
}

#endregion Designer generated code
