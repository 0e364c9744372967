/*
 * Pins down the small rules the editor's jobs rest on: which bit each limit check reads, how hex
 * values are written in the settings XML, how name bytes map to text, the byte order of numbers,
 * how unknown flag bytes are shown and kept, and how the limit bar clamps its value. Most tests
 * call these pieces directly, one through reflection on the window's private buffer and one
 * through the driver.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace Quicksilver.Tests
{
    /// <summary>
    /// The rules the editor's jobs rest on.
    /// </summary>
    public class EditorRuleTests
    {
        [Fact]
        public void EachLimitCheckReadsItsOwnBit()
        {
            var limits = new Limits();
            Func<byte, bool>[] firstByte = { limits.Compare_limit_11, limits.Compare_limit_12, limits.Compare_limit_13, limits.Compare_limit_21,
                limits.Compare_limit_22, limits.Compare_limit_23, limits.Compare_limit_31, limits.Compare_limit_32 };
            Func<byte, bool>[] secondByte = { limits.Compare_limit_33, limits.Compare_limit_41, limits.Compare_limit_42, limits.Compare_limit_43 };
            // Only one bit is set at a time, so every check must be true only for its own bit:
            // eight checks cover the first byte and four cover bits 0 to 3 of the second.
            for (int bit = 0; bit < 8; bit++)
            {
                for (int check = 0; check < 8; check++)
                {
                    Assert.Equal(bit == check, firstByte[check]((byte)(1 << bit)));
                    if (check < 4)
                    {
                        Assert.Equal(bit == check, secondByte[check]((byte)(1 << bit)));
                    }
                }
            }
        }

        [Fact]
        public void HexValuesAreHexTextInTheXmlAndReadBack()
        {
            var serializer = new XmlSerializer(typeof(StructCharacterID));
            var text = new StringWriter();
            serializer.Serialize(text, new StructCharacterID { Name = "x", HexValue = 42 });
            // 42 is written as the hex text 0x2A, and reading the XML back gives 42 again.
            Assert.Contains("<HexValue>0x2A</HexValue>", text.ToString());

            var read = (StructCharacterID)serializer.Deserialize(new StringReader(text.ToString()));
            Assert.Equal(42, (int)read.HexValue);
        }

        [Fact]
        public void NameBytesAreCharacterCodesLess0x20UpTo0xFF()
        {
            // Each byte plus 0x20 gives its character, 0x00 gives a space and 0xFF ends the name,
            // so the 0x21 after it is never read.
            Assert.Equal("A b", HeroNameDecode.Decode(new byte[] { 0x21, 0x00, 0x42, 0xFF, 0x21 }));
            Assert.Equal("A b", HeroMenuNameDecode.Decode(new byte[] { 0x21, 0x00, 0x42, 0xFF, 0x21 }));
            // Encoding keeps only as many characters as the length given, so "Abc" with 2 gives
            // two bytes.
            Assert.Equal(new byte[] { 0x21, 0x42 }, HeroNameDecode.Encode("Abc", 2));
        }

        [Fact]
        public void NumbersAreReadLeastSignificantByteFirst()
        {
            using (var form = new Form1())
            {
                typeof(Form1).GetField("buf", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new byte[] { 0x34, 0x12, 0x00, 0x80 });
                MethodInfo getNum = typeof(Form1).GetMethod("GetNum", BindingFlags.Instance | BindingFlags.NonPublic);
                // GetNum takes an offset and a byte count and reads low byte first, so 34 12 gives
                // 0x1234.
                Assert.Equal(0x1234u, getNum.Invoke(form, new object[] { 0, 2 }));
                Assert.Equal(0x80001234u, getNum.Invoke(form, new object[] { 0, 4 }));
                Assert.Equal(0x12u, getNum.Invoke(form, new object[] { 1, 1 }));
            }
        }

        /// <summary>
        /// Bytes that match none of the known values must not be lost or guessed.
        /// </summary>
        [Fact]
        public void AnUnknownFurySadnessByteIsClearedAndAnUnknownBackRowByteIsShownIndeterminate()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                byte[] file = EditorDriver.PartyFile();
                file[52] = 0x05;
                file[53] = 0x21;
                editor.Open(file);

                // 0x05 is neither 0xFF nor 0xFE, so back row shows as indeterminate and that byte
                // is saved unchanged.
                Assert.Equal(CheckState.Indeterminate, editor.Get<CheckBox>("checkBoxBR").CheckState);
                Assert.False(editor.Get<CheckBox>("checkBoxF").Checked);
                Assert.False(editor.Get<CheckBox>("checkBoxS").Checked);
                byte[] saved = editor.Save();
                Assert.Equal(0x05, saved[52]);
                // 0x21 is not a known flag byte, so both boxes open unchecked and byte 53 is saved
                // as 0.
                Assert.Equal(0x00, saved[53]);
            }
        }

        [Fact]
        public void TheLimitBarRaisesTheValueItKeeps()
        {
            var bar = new UserControlLimitBar { MaxValue = 255 };
            int raised = -1;
            bar.valueChanged += v => raised = v;

            // The value is clamped before the event fires, so listeners get 255, the same as
            // Value.
            bar.Value = 300;
            Assert.Equal(255, raised);
            Assert.Equal(255, bar.Value);
        }

        [Fact]
        public void TheLimitBarsSliderEndsAtTheLimitOrAt255()
        {
            var bar = new UserControlLimitBar { MaxValue = 20 };
            var slider = (TrackBar)bar.Controls.Find("trackBar11", false)[0];

            // Value is clamped to MaxValue, and the slider follows it.
            bar.Value = 105;
            Assert.Equal(20, bar.Value);
            Assert.Equal(20, slider.Value);

            bar.MaxValue = 500;
            bar.Value = 100;
            Assert.Equal(100, slider.Value);
            // The bar keeps 300 under a 500 limit, but its slider stops at 255.
            bar.Value = 300;
            Assert.Equal(255, slider.Value);
        }
    }
}
