/*
 * Drives the effect's settings dialog through its controls, found by name, and checks several
 * things: each number box, its slider and the dialog's token stay equal and in range; the line and
 * fill check boxes exclude each other in pairs; the reset buttons restore the defaults; OK and
 * Cancel close with their results; and a token set by the host shows in every control. Open, Find
 * and Values serve every test. Values flattens a token into twelve entries, amounts 1 to 6 and
 * then check boxes 1 to 6, so control n matches index n - 1.
 */
using System.Windows.Forms;
using Xunit;

namespace PaintDotNet.Effects.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// The effect's dialog as the host creates it, open.
        /// </summary>
        private static EffectConfigDialog Open()
        {
            EffectConfigDialog dialog = new SpiroGraph().CreateConfigDialog();
            // Show returns at once, unlike ShowDialog, and showing runs OnLoad, which puts the
            // dialog's starting token into the controls before a test touches them.
            dialog.Show();
            return dialog;
        }

        private static T Find<T>(Form dialog, string name) where T : Control
        {
            // Searches nested containers too and takes the first match; a name with no control
            // throws an IndexOutOfRangeException.
            return (T)dialog.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Types a number into the box. Under Mono a box can take the first text set after its own
        /// update as its own text rather than as typed, so an empty text goes first.
        /// </summary>
        private static void Type(NumericUpDown box, int number)
        {
            box.Text = "";
            box.Text = number.ToString();
        }

        private static object[] Values(EffectConfigToken effectToken)
        {
            SpiroGraphConfigToken token = (SpiroGraphConfigToken)effectToken;
            return new object[] { token.amount1, token.amount2, token.amount3, token.amount4, token.amount5, token.amount6,
                token.checkb1, token.checkb2, token.checkb3, token.checkb4, token.checkb5, token.checkb6 };
        }

        /// <summary>
        /// Each row gives one box and slider pair and its range; row 5 is the angle pair, whose
        /// chooser clamps to -180..180.
        /// </summary>
        [Theory]
        [InlineData(1, 3, 25)]
        [InlineData(2, 2, 99)]
        [InlineData(3, 2, 99)]
        [InlineData(4, 1, 300)]
        [InlineData(5, -180, 180)]
        [InlineData(6, 1, 300)]
        public void NumberBoxAndSliderStayEqualWithinRangeAndTheTokenFollows(int n, int min, int max)
        {
            using (EffectConfigDialog dialog = Open())
            {
                NumericUpDown box = Find<NumericUpDown>(dialog, "nAmount" + n);
                Control slider = Find<Control>(dialog, "sAmount" + n);
                // Sliders are reached as Control, and their Value is read and set by reflection,
                // so one test covers whatever type each slider has.
                System.Reflection.PropertyInfo sliderValue = slider.GetType().GetProperty("Value");
                // Reads entry n - 1 of the dialog's current token afresh after each change.
                int Token() { return (int)Values(dialog.EffectToken)[n - 1]; }

                // Typing past either end must clamp in all three places: for row 1, typing 35
                // leaves 25 in the box, the slider and the token, and typing -7 leaves 3.
                Type(box, max + 10);
                Assert.Equal(max, box.Value);
                Assert.Equal(max, sliderValue.GetValue(slider));
                Assert.Equal(max, Token());

                // Moving the slider must carry back to the box and to the token.
                sliderValue.SetValue(slider, min + 1);
                Assert.Equal(min + 1, box.Value);
                Assert.Equal(min + 1, Token());

                Type(box, min - 10);
                Assert.Equal(min, box.Value);
                Assert.Equal(min, sliderValue.GetValue(slider));
                Assert.Equal(min, Token());

                box.Value = max - 1;
                Assert.Equal(max - 1, sliderValue.GetValue(slider));
                Assert.Equal(max - 1, Token());
            }
        }

        [Fact]
        public void LineChoicesAndFillChoicesExcludeEachOther()
        {
            using (EffectConfigDialog dialog = Open())
            {
                // checkBox1 and checkBox2 exclude each other, as do checkBox3 and checkBox4;
                // checking one clears the other, and the token follows.
                CheckBox lines = Find<CheckBox>(dialog, "checkBox1"), switched = Find<CheckBox>(dialog, "checkBox2");
                CheckBox solid = Find<CheckBox>(dialog, "checkBox3"), gradient = Find<CheckBox>(dialog, "checkBox4");
                SpiroGraphConfigToken Token() { return (SpiroGraphConfigToken)dialog.EffectToken; }

                lines.Checked = true;
                switched.Checked = true;
                Assert.False(lines.Checked);
                Assert.True(!Token().checkb1 && Token().checkb2);
                lines.Checked = true;
                Assert.False(switched.Checked);
                Assert.True(Token().checkb1 && !Token().checkb2);

                gradient.Checked = true;
                Assert.False(solid.Checked);
                Assert.True(!Token().checkb3 && Token().checkb4);
                solid.Checked = true;
                Assert.False(gradient.Checked);
                Assert.True(Token().checkb3 && !Token().checkb4);
                // Both fill choices may be off, because clearing the solid choice does not turn
                // the gradient on.
                solid.Checked = false;
                Assert.True(!Token().checkb3 && !Token().checkb4);
            }
        }

        [Fact]
        public void EachResetAndResetAllBringBackTheDefaults()
        {
            // The defaults are those of a token built with the parameterless constructor.
            object[] defaults = Values(new SpiroGraphConfigToken());
            using (EffectConfigDialog dialog = Open())
            {
                // Every amount is set away from its default, so each reset shows as a change; rst
                // n must bring amount n back in both the box and the token.
                dialog.EffectToken = new SpiroGraphConfigToken(7, 9, 30, 150, 45, 200, false, false, false, false, false, false);
                for (int n = 1; n <= 6; n++)
                {
                    Find<Button>(dialog, "rst" + n).PerformClick();
                    Assert.Equal(defaults[n - 1], (int)Find<NumericUpDown>(dialog, "nAmount" + n).Value);
                    Assert.Equal(defaults[n - 1], Values(dialog.EffectToken)[n - 1]);
                }

                dialog.EffectToken = new SpiroGraphConfigToken(7, 9, 30, 150, 45, 200, false, true, false, true, true, true);
                // buttonReset must restore all twelve entries, which also leaves solid fill on,
                // gradient off and the angle chooser at 0.
                Find<Button>(dialog, "buttonReset").PerformClick();
                Assert.Equal(defaults, Values(dialog.EffectToken));
                Assert.True(Find<CheckBox>(dialog, "checkBox3").Checked && !Find<CheckBox>(dialog, "checkBox4").Checked);
                Assert.Equal(0, Find<AngleChooserControl>(dialog, "sAmount5").Value);
            }
        }

        [Fact]
        public void OkClosesWithTheCurrentTokenAndCancelWithCancel()
        {
            using (EffectConfigDialog dialog = new SpiroGraph().CreateConfigDialog())
            {
                // ShowDialog blocks until the dialog closes, so the changes and the OK click run
                // from the Shown handler.
                dialog.Shown += (sender, e) =>
                {
                    Find<NumericUpDown>(dialog, "nAmount1").Value = 7;
                    Find<CheckBox>(dialog, "checkBox5").Checked = true;
                    Find<Button>(dialog, "buttonOk").PerformClick();
                };
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                // Only amount1 and checkb5 were changed; the other ten entries are the values the
                // dialog started with, and the token still holds them after closing.
                Assert.Equal(new object[] { 7, 5, 50, 98, 0, 100, false, false, true, false, true, false }, Values(dialog.EffectToken));
            }
            using (EffectConfigDialog dialog = new SpiroGraph().CreateConfigDialog())
            {
                dialog.Shown += (sender, e) => Find<Button>(dialog, "buttonCancel").PerformClick();
                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            }
        }

        [Fact]
        public void ATokenSetByTheHostShowsInEveryControl()
        {
            using (EffectConfigDialog dialog = Open())
            {
                SpiroGraphConfigToken token = new SpiroGraphConfigToken(7, 9, 30, 150, 45, 200, true, false, false, true, true, true);
                object[] expected = Values(token);
                dialog.EffectToken = token;

                // The setter stores a clone, so the host's token must come out unchanged while the
                // dialog's copy equals it.
                Assert.Equal(expected, Values(token));
                Assert.Equal(expected, Values(dialog.EffectToken));
                for (int n = 1; n <= 6; n++)
                {
                    Assert.Equal(expected[n - 1], (int)Find<NumericUpDown>(dialog, "nAmount" + n).Value);
                    Control slider = Find<Control>(dialog, "sAmount" + n);
                    Assert.Equal(expected[n - 1], slider.GetType().GetProperty("Value").GetValue(slider));
                }
                for (int n = 1; n <= 6; n++)
                {
                    // Check box n maps to entry n + 5, so checkBox1 is entry 6.
                    Assert.Equal(expected[n + 5], Find<CheckBox>(dialog, "checkBox" + n).Checked);
                }
            }
        }
    }
}
