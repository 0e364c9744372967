/*
 * Tells single bits of a byte. The learned-limit field is two bytes: limits 1-1 to 3-2 are bits 0
 * to 7 of the first byte, and 3-3 to 4-3 are bits 0 to 3 of the second. The materia AP boxes reuse
 * the first eight methods for the bits of each AP byte.
 */
namespace Quicksilver
{
    public class Limits
    {
        public bool Compare_limit_11(byte value) { return (value & 0x01) != 0; }
        public bool Compare_limit_12(byte value) { return (value & 0x02) != 0; }
        public bool Compare_limit_13(byte value) { return (value & 0x04) != 0; }
        public bool Compare_limit_21(byte value) { return (value & 0x08) != 0; }
        public bool Compare_limit_22(byte value) { return (value & 0x10) != 0; }
        public bool Compare_limit_23(byte value) { return (value & 0x20) != 0; }
        public bool Compare_limit_31(byte value) { return (value & 0x40) != 0; }
        public bool Compare_limit_32(byte value) { return (value & 0x80) != 0; }

        // The second byte of the field.
        public bool Compare_limit_33(byte value) { return (value & 0x01) != 0; }
        public bool Compare_limit_41(byte value) { return (value & 0x02) != 0; }
        public bool Compare_limit_42(byte value) { return (value & 0x04) != 0; }
        public bool Compare_limit_43(byte value) { return (value & 0x08) != 0; }
    }
}
