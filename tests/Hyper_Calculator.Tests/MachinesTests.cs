/*
 * Checks the evaluator without the screens. Each test makes a new Machines, sets the angle unit
 * and then the expression, and reads the syntax log before Calculateur computes the result text.
 * The device is started first, and results are expected in its French number format, with a comma.
 */
using Xunit;

namespace Hyper_Calculator.Tests
{
    /// <summary>
    /// The evaluator's rules, through the calls the screens make: getUnité, setOpération,
    /// getErrorLog, Calculateur, getRésultat, on the French device.
    /// </summary>
    public class MachinesTests : Appareil
    {
        public MachinesTests()
        {
            // xUnit builds a new instance for each test, so every test starts its own device and
            // storage folder.
            Démarre();
        }

        static Machines Prépare(string expression, string unité)
        {
            var travail = new Machines();
            // The unit is set before the expression. getErrorLog reports on the syntax right after
            // setOpération, before any calculation.
            travail.getUnité(unité);
            travail.setOpération(expression);
            return travail;
        }

        static string Calcule(string expression, string unité = "Rad")
        {
            var travail = Prépare(expression, unité);
            // A syntax error fails the test here, before Calculateur runs.
            Assert.Equal("Zero Error", travail.getErrorLog());
            travail.Calculateur();
            return travail.getRésultat();
        }

        /// <summary>
        /// Powers group to the right: 2^3^2 = 2^9 = 512. A leading minus binds tighter than ^, so
        /// -1,5^2-2 = 2,25-2 = 0,25, yet a minus before a parenthesis applies after the power:
        /// -(2+3)^2 = -25. E scales by ten, so πE2/π = 100, and an empty expression gives 0.
        /// </summary>
        [Theory]
        [InlineData("2+3*4", "14")]
        [InlineData("8/2*2", "8")]
        [InlineData("5-2+1", "4")]
        [InlineData("2^3^2", "512")]
        [InlineData("-1,5^2-2", "0,25")]
        [InlineData("2*-1,5^2", "4,5")]
        [InlineData("2^-1", "0,5")]
        [InlineData("3-(-2)", "5")]
        [InlineData("5--2", "7")]
        [InlineData("-(2+3)^2", "-25")]
        [InlineData("0,1+0,2", "0,3")]
        [InlineData("1E-05*2", "2E-05")]
        [InlineData("πE2/π", "100")]
        [InlineData("", "0")]
        public void PrioritésEtSignes(string expression, string résultat)
        {
            Assert.Equal(résultat, Calcule(expression));
        }

        /// <summary>
        /// Sin(30) gives 0,5 here because the unit is Deg, and Arccos(0) in Rad is shown as
        /// 1,5707963267949.
        /// </summary>
        [Theory]
        [InlineData("Cos(π)", "Rad", "-1")]
        [InlineData("Sin(30)", "Deg", "0,5")]
        [InlineData("Tan(45)", "Deg", "1")]
        [InlineData("Arcsin(1)", "Deg", "90")]
        [InlineData("Arccos(0)", "Rad", "1,5707963267949")]
        [InlineData("CosH(0)+SinH(0)+TanH(0)", "Deg", "1")]
        [InlineData("ln(expo(2))", "Rad", "2")]
        [InlineData("log(1000)", "Rad", "3")]
        [InlineData("3*√(16)", "Rad", "12")]
        public void FonctionsEtUnitéDAngle(string expression, string unité, string résultat)
        {
            Assert.Equal(résultat, Calcule(expression, unité));
        }

        /// <summary>
        /// ! binds before ^, so 2^3! = 2^6 = 64, and a non-integer factorial gives NaN. Pgcd and
        /// Ppcm sit between their operands, and Ppcm with 0 gives 0. % is the remainder, 7%3 = 1,
        /// and a trailing : takes a percentage, so 200*15: = 30.
        /// </summary>
        [Theory]
        [InlineData("5!", "120")]
        [InlineData("0!", "1")]
        [InlineData("2^3!", "64")]
        [InlineData("2,5!", "NaN")]
        [InlineData("12Pgcd18", "6")]
        [InlineData("4Ppcm6", "12")]
        [InlineData("5Ppcm0", "0")]
        [InlineData("7%3", "1")]
        [InlineData("200*15:", "30")]
        public void FactorielleDiviseursModuloPourcentage(string expression, string résultat)
        {
            Assert.Equal(résultat, Calcule(expression));
        }

        /// <summary>
        /// 171! is beyond the largest double, since 170! is about 7,3E306, so it shows +Infini.
        /// +Infini is also accepted back as input.
        /// </summary>
        [Theory]
        [InlineData("1/0", "+Infini")]
        [InlineData("-1/0", "-Infini")]
        [InlineData("171!", "+Infini")]
        [InlineData("+Infini*-1", "-Infini")]
        public void LInfiniSÉcritEtSeRelitCommeLaCultureLÉcrit(string expression, string résultat)
        {
            Assert.Equal(résultat, Calcule(expression));
            // Both strings are parsed under the current culture, so the text written for infinity
            // must be one that culture reads back.
            Assert.Equal(double.Parse(résultat), double.Parse(Calcule(expression)));
        }

        /// <summary>
        /// Case matters: sin(2) is refused while the lower-case ln and log pass. X must be joined
        /// to a number by an operator, so X2 and 2X fail.
        /// </summary>
        [Theory]
        [InlineData("(2+3")]
        [InlineData("2+3)")]
        [InlineData("3+")]
        [InlineData("*3")]
        [InlineData("3*/2")]
        [InlineData("()")]
        [InlineData("Sin()")]
        [InlineData("Cos")]
        [InlineData("sin(2)")]
        [InlineData("1,2,3")]
        [InlineData(")2")]
        [InlineData("X2")]
        [InlineData("2X")]
        public void UneSyntaxeFausseEstRefuséeEtNeDonneAucunNombre(string expression)
        {
            var travail = Prépare(expression, "Rad");
            Assert.NotEqual("Zero Error", travail.getErrorLog());

            travail.Calculateur();
            // Calculateur is still called on a refused expression. It does not throw, and the
            // result it leaves is not a number.
            Assert.False(double.TryParse(travail.getRésultat(), out _));
        }

        /// <summary>
        /// Only the syntax is checked here: X and the digits A to F pass, and XE2 is accepted
        /// although X2 is not.
        /// </summary>
        [Theory]
        [InlineData("X^2-2")]
        [InlineData("Cos(X)-X")]
        [InlineData("XE2")]
        [InlineData("FF+1E")]
        public void LaVariableEtLesChiffresHexadécimauxPassentLaSyntaxe(string expression)
        {
            Assert.Equal("Zero Error", Prépare(expression, "Rad").getErrorLog());
        }

        [Fact]
        public void RecomposeurNeGardeQuUnSigneParSuite()
        {
            // Each run of signs becomes one sign: +- gives -, and -- gives +.
            Assert.Equal("5-3*(2+1)", new Machines().Recomposeur("5+-3*(2--1)"));
        }
    }
}
