using System;
using System.Collections.Generic;
using System.Globalization;

namespace Hyper_Calculator
{
	/// <summary>
	/// The evaluator of the expressions the keys type. setOpération stores an expression and
	/// checks its syntax, Calculateur evaluates it one bracket group at a time, innermost first,
	/// and getRésultat gives the value as the current culture writes it.
	/// </summary>
	class Machines
	{
		private string opération = "";
		private string resultat = "0";
		/// <summary>
		/// "Zero Error" when the stored expression is valid, else the message shown to the user.
		/// </summary>
		private string errorLog = "Zero Error";
		/// <summary>
		/// Angle unit of Cos, Sin, Tan and their inverses: radians unless getUnité gives "Deg".
		/// </summary>
		private bool degré;

		/// <summary>
		/// The words of the language, longest first so that "CosH(" is read before "Cos(". A word
		/// ending in '(' opens a bracket group.
		/// </summary>
		private static readonly string[] mots = { "Arccos(", "Arcsin(", "Arctan(", "CosH(", "SinH(", "TanH(", "Cos(", "Sin(", "Tan(",
			"expo(", "ln(", "log(", "√(", "Ppcm", "Pgcd", "(", ")", "+", "-", "*", "/", "^", "%", "!", ":", "π", "X", "Y" };

		public Machines()
		{
		}

		/// <summary>
		/// Sets the angle unit: "Deg" or "Rad". Any other text leaves it as it is.
		/// </summary>
		public void getUnité(string unité)
		{
			if (unité == "Deg")
				degré = true;
			if (unité == "Rad")
				degré = false;
		}

		public void setOpération(string op)
		{
			opération = op;
			resultat = "0";
			errorLog = ErreurSaisie();
		}

		public string getErrorLog()
		{
			return errorLog;
		}

		public string getRésultat()
		{
			return resultat;
		}

		/// <summary>
		/// Evaluates the stored expression. A rejected expression gives "Erreur", which no caller
		/// can parse; a value that cannot be computed (an X left in the text, a digit of another
		/// base) gives NaN. An empty expression gives 0.
		/// </summary>
		public void Calculateur()
		{
			if (errorLog != "Zero Error")
			{
				resultat = "Erreur";
				return;
			}
			List<RealAndString> varcar = Répartisseur(opération, false);
			double valeur = varcar == null ? double.NaN : varcar.Count == 0 ? 0 : Réduction(varcar);
			if (valeur == 0)
				valeur = 0; // pas de "-0"
			// 15 significant digits, so that 0,1+0,2 shows 0,3 and Sin(30) in degrees 0,5.
			resultat = valeur.ToString("G15");
		}

		/// <summary>
		/// Gives the expression back with each run of signs made one sign, as the calculation reads
		/// it: "5+-3" becomes "5-3" and "2--1" becomes "2+1". Nothing else changes.
		/// </summary>
		public string Recomposeur(string op)
		{
			string Compose = "";
			foreach (char c in op)
			{
				int fin = Compose.Length - 1;
				if ((c == '+' || c == '-') && fin >= 0 && (Compose[fin] == '+' || Compose[fin] == '-'))
					Compose = Compose.Substring(0, fin) + (Compose[fin] == c ? "+" : "-");
				else
					Compose += c;
			}
			return Compose;
		}

		/// <summary>
		/// Checks the syntax: known words only, an operand between two operators, no two operands
		/// side by side, brackets that match. A text made only of Baseur's characters with a
		/// letter A-F is a programmer expression, whose digits may be hexadecimal.
		/// </summary>
		private string ErreurSaisie()
		{
			bool hexa = false;
			foreach (char c in opération)
			{
				if (c >= 'A' && c <= 'F')
					hexa = true;
				if ("0123456789ABCDEF,+-*/()".IndexOf(c) < 0)
				{
					hexa = false;
					break;
				}
			}
			List<RealAndString> varcar = Répartisseur(opération, hexa);
			if (varcar == null)
				return "Erreur détectée dans votre calcul, vérifier ce que \nvous avez saisi.";

			int ParenGestion = 0;
			bool opérande = false;
			foreach (RealAndString jeton in varcar)
			{
				string s = jeton.getType() == 0 ? "" : jeton.StringValue;
				if (jeton.getType() == 0 || s == "X" || s == "Y" || s.EndsWith("("))
				{
					// Deux opérandes côte à côte, comme "2X" ou ")2"
					if (opérande)
						return "ERREUR détectée dans le calcul. \n Reprenez SVP";
					if (s.EndsWith("("))
						ParenGestion++;
					else
						opérande = true;
				}
				else if (s == ")")
				{
					if (ParenGestion == 0)
						return "ERREUR, Parenthèses fermées jamais ouvertes. \n Veuillez corriger";
					if (!opérande)
						return "ERREUR détectée dans le calcul. \n Reprenez SVP";
					ParenGestion--;
				}
				else if (s == "u+" || s == "u-")
				{
					opérande = false;
				}
				else if (!opérande)
				{
					// Un opérateur ou un '!' sans rien à sa gauche
					return "ERREUR détectée dans le calcul. \n Reprenez SVP";
				}
				else if (s != "!" && s != ":" && s != "E")
				{
					opérande = false;
				}
			}
			if (ParenGestion > 0)
				return "ERREUR, Parenthèses ouvertes jamais fermées. \n Veuillez corriger";
			if (varcar.Count > 0 && !opérande)
				return "ERREUR détectée dans le calcul. \n Reprenez SVP";
			return "Zero Error";
		}

		/// <summary>
		/// Splits the text into tokens: numbers in RealVal, every other token in StringValue. A
		/// sign in front of a number, where no operand ends before it, belongs to the number, so
		/// "-1,5^2" is (-1,5)^2; any other such sign becomes "u+" or "u-". An 'E' after an
		/// operand is the token "E" with its exponent in RealVal. Gives null on an unknown word or
		/// a malformed number. In hexa mode the numbers are runs of 0-9, A-F and one ','.
		/// </summary>
		private List<RealAndString> Répartisseur(string Calcul, bool hexa)
		{
			List<RealAndString> varcar = new List<RealAndString>();
			int taille = Calcul.Length;
			int i = 0;
			while (i < taille)
			{
				if (Calcul[i] == ' ' || Calcul[i] == '\t')
				{
					i++;
					continue;
				}
				bool aprèsOpérande = varcar.Count > 0 && FinOpérande(varcar[varcar.Count - 1]);
				// Les valeurs non finies que getRésultat écrit se relisent, comme "+Infini"
				NumberFormatInfo culture = NumberFormatInfo.CurrentInfo;
				string infini = aprèsOpérande ? null : Array.Find(new[] { culture.PositiveInfinitySymbol, culture.NegativeInfinitySymbol, culture.NaNSymbol },
					symbole => string.CompareOrdinal(Calcul, i, symbole, 0, symbole.Length) == 0);
				if (infini != null)
				{
					varcar.Add(Nombre(double.Parse(infini)));
					i += infini.Length;
					continue;
				}
				int début = i;
				if ((Calcul[i] == '+' || Calcul[i] == '-') && !aprèsOpérande && i + 1 < taille && Chiffre(Calcul[i + 1], hexa))
					i++;
				if (Chiffre(Calcul[i], hexa))
				{
					int séparateurs = 0;
					while (i < taille && Chiffre(Calcul[i], hexa))
					{
						if (Calcul[i] == ',' || Calcul[i] == '.')
							séparateurs++;
						i++;
					}
					if (!hexa && i < taille && Calcul[i] == 'E')
						i = Exposant(Calcul, i + 1);
					// "5E" sans chiffres d'exposant vaut 5E0
					string nombre = Calcul.Substring(début, i - début).Replace(',', '.');
					if (nombre.EndsWith("E"))
						nombre += "0";
					double valeur = 0;
					if (séparateurs > 1 || nombre.TrimStart('+', '-') == "."
						|| (!hexa && !double.TryParse(nombre, NumberStyles.Float, CultureInfo.InvariantCulture, out valeur)))
						return null;
					varcar.Add(Nombre(valeur));
					continue;
				}
				RealAndString jeton = new RealAndString();
				if (Calcul[i] == 'E' && !hexa && aprèsOpérande)
				{
					int fin = Exposant(Calcul, i + 1);
					jeton.RealVal = fin > i + 1 ? double.Parse(Calcul.Substring(i + 1, fin - i - 1), CultureInfo.InvariantCulture) : 0;
					jeton.StringValue = "E";
					varcar.Add(jeton);
					i = fin;
					continue;
				}
				string mot = null;
				foreach (string m in mots)
				{
					if (string.CompareOrdinal(Calcul, i, m, 0, m.Length) == 0)
					{
						mot = m;
						break;
					}
				}
				if (mot == null)
					return null;
				if (mot == "π")
					varcar.Add(Nombre(Math.PI));
				else
				{
					jeton.StringValue = (mot == "+" || mot == "-") && !aprèsOpérande ? "u" + mot : mot;
					varcar.Add(jeton);
				}
				i += mot.Length;
			}
			return varcar;
		}

		/// <summary>
		/// The end of an exponent that starts at i: an optional sign, then digits.
		/// </summary>
		private static int Exposant(string Calcul, int i)
		{
			if (i + 1 < Calcul.Length && (Calcul[i] == '+' || Calcul[i] == '-') && char.IsDigit(Calcul[i + 1]))
				i++;
			while (i < Calcul.Length && char.IsDigit(Calcul[i]))
				i++;
			return i;
		}

		private static bool Chiffre(char c, bool hexa)
		{
			return (c >= '0' && c <= '9') || c == ',' || c == '.' || (hexa && c >= 'A' && c <= 'F');
		}

		/// <summary>
		/// True for a token after which an operator is binary: a number, X, Y, ')' or a postfix.
		/// </summary>
		private static bool FinOpérande(RealAndString jeton)
		{
			if (jeton.getType() == 0)
				return true;
			string s = jeton.StringValue;
			return s == "X" || s == "Y" || s == ")" || s == "!" || s == ":" || s == "E";
		}

		private static RealAndString Nombre(double valeur)
		{
			RealAndString jeton = new RealAndString();
			jeton.RealVal = valeur;
			return jeton;
		}

		private static string Op(RealAndString jeton)
		{
			return jeton.getType() == 1 ? jeton.StringValue : "";
		}

		/// <summary>
		/// Takes the last bracket opened and the first ')' after it, so the group holds no other
		/// bracket, computes it, applies the function that opened it, and puts the value in its
		/// place, until no bracket is left.
		/// </summary>
		private double Réduction(List<RealAndString> varcar)
		{
			while (true)
			{
				int ouvre = -1;
				for (int i = varcar.Count - 1; i >= 0; i--)
				{
					if (Op(varcar[i]).EndsWith("("))
					{
						ouvre = i;
						break;
					}
				}
				if (ouvre < 0)
					return Calculer(varcar);
				int ferme = ouvre + 1;
				while (Op(varcar[ferme]) != ")")
					ferme++;
				double cap = Calculer(varcar.GetRange(ouvre + 1, ferme - ouvre - 1));
				double valeur = Fonction(Op(varcar[ouvre]), cap);
				varcar.RemoveRange(ouvre, ferme - ouvre + 1);
				varcar.Insert(ouvre, Nombre(valeur));
			}
		}

		private double Fonction(string f, double x)
		{
			double angle = degré ? Math.PI / 180 : 1;
			switch (f)
			{
				case "Cos(": return Math.Cos(x * angle);
				case "Sin(": return Math.Sin(x * angle);
				case "Tan(": return Math.Tan(x * angle);
				case "Arccos(": return Math.Acos(x) / angle;
				case "Arcsin(": return Math.Asin(x) / angle;
				case "Arctan(": return Math.Atan(x) / angle;
				case "CosH(": return Math.Cosh(x);
				case "SinH(": return Math.Sinh(x);
				case "TanH(": return Math.Tanh(x);
				case "expo(": return Math.Exp(x);
				case "ln(": return Math.Log(x);
				case "log(": return Math.Log10(x);
				case "√(": return Math.Sqrt(x);
				default: return x;
			}
		}

		/// <summary>
		/// Computes a group without brackets: the postfixes ('!', ':' and 'E'), then '^' from the
		/// right, then the signs, then * / % Ppcm Pgcd from the left, then + and - from the left.
		/// An X or Y left in the text gives NaN.
		/// </summary>
		private static double Calculer(List<RealAndString> v)
		{
			foreach (RealAndString jeton in v)
			{
				if (Op(jeton) == "X" || Op(jeton) == "Y")
					return double.NaN;
			}
			for (int i = 1; i < v.Count; i++)
			{
				string s = Op(v[i]);
				if (s == "!" || s == ":" || s == "E")
				{
					double x = v[i - 1].RealVal;
					v[i - 1] = Nombre(s == "!" ? Factorielle(x) : s == ":" ? x / 100 : x * Math.Pow(10, v[i].RealVal));
					v.RemoveAt(i);
					i--;
				}
			}
			for (int i = v.Count - 1; i > 0; i--)
			{
				if (Op(v[i]) == "^")
				{
					int k = i + 1;
					double signe = 1;
					while (Op(v[k]) == "u-" || Op(v[k]) == "u+")
					{
						if (Op(v[k]) == "u-")
							signe = -signe;
						k++;
					}
					double puissance = Math.Pow(v[i - 1].RealVal, signe * v[k].RealVal);
					v.RemoveRange(i - 1, k - i + 2);
					v.Insert(i - 1, Nombre(puissance));
					i--;
				}
			}
			for (int i = v.Count - 2; i >= 0; i--)
			{
				if (Op(v[i]) == "u-" || Op(v[i]) == "u+")
				{
					double x = v[i + 1].RealVal;
					v.RemoveAt(i + 1);
					v[i] = Nombre(Op(v[i]) == "u-" ? -x : x);
				}
			}
			DivisionMultiplication(v);
			AdditionSoustraction(v);
			return v[0].RealVal;
		}

		private static void DivisionMultiplication(List<RealAndString> v)
		{
			for (int j = 1; j < v.Count - 1; j++)
			{
				string s = Op(v[j]);
				double a = v[j - 1].RealVal, b = v[j + 1].RealVal;
				double r;
				if (s == "*") r = a * b;
				else if (s == "/") r = a / b;
				else if (s == "%") r = a % b;
				else if (s == "Pgcd") r = PGCD(a, b);
				else if (s == "Ppcm") r = a == 0 || b == 0 ? 0 : Math.Abs(a * b) / PGCD(a, b);
				else continue;
				v.RemoveRange(j, 2);
				v[j - 1] = Nombre(r);
				j--;
			}
		}

		private static void AdditionSoustraction(List<RealAndString> v)
		{
			while (v.Count > 1)
			{
				double r = Op(v[1]) == "-" ? v[0].RealVal - v[2].RealVal : v[0].RealVal + v[2].RealVal;
				v.RemoveRange(1, 2);
				v[0] = Nombre(r);
			}
		}

		/// <summary>
		/// n! for a whole n from 0; +Infini past 170; NaN for a negative or fractional n.
		/// </summary>
		private static double Factorielle(double n)
		{
			if (n < 0 || n != Math.Floor(n))
				return double.NaN;
			double f = 1;
			for (double i = 2; i <= n && f < double.PositiveInfinity; i++)
				f *= i;
			return f;
		}

		/// <summary>
		/// Euclid on whole numbers, signs ignored; NaN when one is not whole.
		/// </summary>
		private static double PGCD(double a, double b)
		{
			if (!double.IsFinite(a) || !double.IsFinite(b) || a != Math.Floor(a) || b != Math.Floor(b))
				return double.NaN;
			a = Math.Abs(a);
			b = Math.Abs(b);
			while (b != 0)
			{
				double r = a % b;
				a = b;
				b = r;
			}
			return a;
		}
	}
}
