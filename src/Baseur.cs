/*
 * Evaluates an arithmetic expression whose numbers are written in base 2, 8, 10 or 16, and writes
 * the rounded result in a target base. Non-decimal values are read and written as two's complement
 * at a chosen bit width. Calculateur repeatedly takes the group after the last '(' (or the whole
 * text when none is left), Répartisseur splits it into varcar tokens while PassageEnBase10 turns
 * each number into base 10, and Calculer reduces the tokens. A group's rounded result is written
 * back in the starting base and put into the expression for the next pass, and the final result
 * goes through RetourEnBaseX into baseArrivée. setOperation must come before Calculateur, and
 * getResultat, getErrorLog and conPossible read the outcome, while the passes share varcar, J, the
 * sign flag and the error fields.
 */
using System;

namespace Hyper_Calculator
{
	class Baseur
	{
		/// <summary>
		/// Expression text set by setOperation; ErreurSaisie checks its characters and Calculateur
		/// starts from it.
		/// </summary>
		private string opération;
		private string resultat;
		private int bits;
		/// <summary>
		/// Besides validating input digits, this base is used to write each parenthesised result
		/// back into the expression, so substituted digits pass the same checks as typed ones.
		/// </summary>
		private int baseDépart;
		private int baseArrivée;
		/// <summary>
		/// Sign of the number being built: set by a unary '-', used when that number is closed,
		/// then cleared.
		/// </summary>
		private bool isNegatif;
		/// <summary>
		/// True while the current pass evaluates a parenthesised group; Calculateur sets it back to
		/// false before each next pass or exit.
		/// </summary>
		private bool Uparen;
		/// <summary>
		/// After Répartisseur, J holds the number of tokens written to varcar;
		/// DivisionMultiplication and AdditionSoustraction scan varcar up to J and use the field j
		/// as their index.
		/// </summary>
		private int j, k, l, m, t, z, J, M;
		/// <summary>
		/// Calculateur resets this and passes it in, but Répartisseur collects digits in its own
		/// parameter of the same name.
		/// </summary>
		private string var = "";
		/// <summary>
		/// Text between the chosen '(' and its ')', or the whole expression when it has no
		/// parenthesis.
		/// </summary>
		private string cap = "";
		/// <summary>
		/// Token list in the layout number, operator, number, ...: numbers hold RealVal at even
		/// indexes and operators hold StringValue at odd ones.
		/// </summary>
		private RealAndString[] varcar = new RealAndString[99999];


		/// <summary>
		/// 0 or 1, reset by each VerifieBaseDepart call, so it reflects the number checked last.
		/// </summary>
		private int erreur;
		/// <summary>
		/// Répartisseur only tokenizes while ErreurSaisie returns exactly this initial text; any
		/// message stored here stops it.
		/// </summary>
		private string errorLog = "Zero Error";
		/// <summary>
		/// Width overflow message read through conPossible; stays empty when every number fit in
		/// the chosen bits.
		/// </summary>
		private string isPos = "";
		private bool errorFound;

		/// <summary>
		/// Defaults give an 8-bit, base 10 to base 10 calculation of "0".
		/// </summary>
		public Baseur()
		{
			this.opération = "0";
			this.resultat = "0";
			bits = 8;
			baseDépart = 10;
			baseArrivée = 10;
		}

		/// <summary>
		/// Goes through ErreurSaisie, so a bad input character replaces the message first;
		/// otherwise any message already stored by other steps is returned.
		/// </summary>
		public string getErrorLog()
		{
			return ErreurSaisie();
		}

		/// <summary>
		/// Maps a digit value 0–15 to its character, e.g. 11 gives "B"; any other value gives "".
		/// </summary>
		private string convert(long r) 
		{ 
			string l = ""; 
			if(r == 0) 
				l = "0"; 
			if(r == 1) 
				l = "1"; 
			if(r == 2) 
				l = "2"; 
			if(r == 3) 
				l = "3"; 
			if(r == 4) 
				l = "4"; 
			if(r == 5) 
				l = "5"; 
			if(r == 6) 
				l = "6"; 
			if(r == 7) 
				l = "7"; 
			if(r == 8) 
				l = "8"; 
			if(r == 9) 
				l = "9"; 
			if(r == 10) 
				l = "A"; 
			if(r == 11) 
				l = "B"; 
			if(r == 12) 
				l = "C"; 
			if(r == 13) 
				l = "D"; 
			if(r == 14) 
				l = "E"; 
			if(r == 15) 
				l = "F";
			return l;
		}

		/// <summary>
		/// b is the base the input digits must use, c the output base, and bit the two's complement
		/// width; TraiteBase2 handles 8, 16, 32 and 64 and returns 0 for any other width.
		/// </summary>
		public void setOperation(string op, int b, int c, int bit)
		{
			opération = op;
			baseDépart = b;
			baseArrivée = c;
			bits = bit;
		}

		public string getResultat()
		{
			return resultat;
		}

		/// <summary>
		/// Scans opération and stops at the first character outside the allowed set, storing the
		/// input error message in errorLog before returning it.
		/// </summary>
		public string ErreurSaisie()
		{
			string s = opération;
			int i;
			int t = s.Length;
			for (i = 0; i < t; i++)
			{
				// Allowed: digits, upper-case A–F, the four operators, ',' and parentheses;
				// lower-case letters, spaces, '.' and '!' fail.
				if (s[i] != '0' && s[i] != '1' && s[i] != '2' && s[i] != '3' && s[i] != '4' && s[i] != '5' && s[i] != '6' && s[i] != '7'
					&& s[i] != '8' && s[i] != '9' && s[i] != '/' && s[i] != '*' && s[i] != '-' && s[i] != '+' && s[i] != 'A' && s[i] != 'B'
					&& s[i] != 'C' && s[i] != 'D' && s[i] != 'E' && s[i] != 'F' && s[i] != ',' && s[i] != '(' && s[i] != ')')
				{
					errorLog = "Erreur détectée dans votre calcul, vérifier ce que \nvous avez saisi.";
					return errorLog;
				}
			}
			return errorLog;
		}

		/// <summary>
		/// Reads Calcul left to right, collecting digits until an operator or the end closes the
		/// number, and writes alternating number and operator tokens to varcar. The j, k, l, m and
		/// var parameters hide the fields, and the token count reaches the field J only through the
		/// copy at the end of each step.
		/// </summary>
		private void Répartisseur(String Calcul, int taille, String var, int j, int k, int l, int m)
		{
			// Validates the original opération text, not Calcul.
			if (ErreurSaisie() == "Zero Error")
			{
				j = 0;
				int ParenGestion = 0;
				for (int i = 0; i < taille; i++)
				{
					varcar[i] = new RealAndString();

					// Digits and A–F are only collected here; their validity for the base is
					// checked later when the number closes.
					if (Calcul[i] == '0') var += Calcul[i];
					if (Calcul[i] == '1') var += Calcul[i];
					if (Calcul[i] == '2') var += Calcul[i];
					if (Calcul[i] == '3') var += Calcul[i];
					if (Calcul[i] == '4') var += Calcul[i];
					if (Calcul[i] == '5') var += Calcul[i];
					if (Calcul[i] == '6') var += Calcul[i];
					if (Calcul[i] == '7') var += Calcul[i];
					if (Calcul[i] == '8') var += Calcul[i];
					if (Calcul[i] == '9') var += Calcul[i];
					if (Calcul[i] == 'A') var += Calcul[i];
					if (Calcul[i] == 'B') var += Calcul[i];
					if (Calcul[i] == 'C') var += Calcul[i];
					if (Calcul[i] == 'D') var += Calcul[i];
					if (Calcul[i] == 'E') var += Calcul[i];
					if (Calcul[i] == 'F') var += Calcul[i];
					// '.' is stored as ',' so numbers use one separator.
					if (Calcul[i] == ',' || Calcul[i] == '.') var += ",";
					// A '+' at the start or right after '(', '/' or '*' is a sign: it clears
					// isNegatif and emits no token.
					if (Calcul[i] == '+')
					{
						if (i == 0)
						{
							isNegatif = false;
						}
						else if (i > 0)
						{
							if (Calcul[i - 1] == '(' || Calcul[i - 1] == '/' || Calcul[i - 1] == '*')
							{
								isNegatif = false;
							}
							else if (Calcul[i - 1] != '(' && Calcul[i - 1] != '/' && Calcul[i - 1] != '*')
							{
								// Both branches close the number the same way; the first also
								// clears the sign so it does not carry to the next number.
								if (isNegatif == true)
								{
									// Closing a number: check its digits, convert into varcar[j]
									// only when erreur is 0, move to a fresh slot, emit the
									// operator token, then move to another fresh slot for the
									// right operand.
									VerifieBaseDepart(var);
									if (erreur == 0)
									{
										varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);
									}
									j++;
									varcar[j] = new RealAndString();
									var = "";
									varcar[j].StringValue = "+";
									j++;
									varcar[j] = new RealAndString();
									isNegatif = false;
								}
								else
								{
									VerifieBaseDepart(var);
									if (erreur == 0)
									{
										varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);
									}
									j++;
									varcar[j] = new RealAndString();
									var = "";
									varcar[j].StringValue = "+";
									j++;
									varcar[j] = new RealAndString();
								}
							}
							else
							{
								varcar[j].StringValue = "+";
								j++;
								varcar[j] = new RealAndString();
							}
						}
					}
					// A '-' at the start or after '(', '/' or '*' only marks the next number
					// negative. For "-5*-2" both signs are flags, '*' closes -5, the end closes
					// -2, and the result is 10.
					if (Calcul[i] == '-')
					{
						if (i == 0)
						{
							isNegatif = true;
						}
						else if (i > 0)
						{
							if (Calcul[i - 1] == '(' || Calcul[i - 1] == '/' || Calcul[i - 1] == '*')
							{
								isNegatif = true;
							}
							else if (Calcul[i - 1] != '(' && Calcul[i - 1] != '/' && Calcul[i - 1] != '*')
							{
								if (isNegatif == true)
								{
									VerifieBaseDepart(var);
									if (erreur == 0)
									{
										varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);
									}
									j++;
									varcar[j] = new RealAndString();
									var = "";
									varcar[j].StringValue = "-";
									j++;
									varcar[j] = new RealAndString();
									isNegatif = false;
								}
								else
								{
									VerifieBaseDepart(var);
									if (erreur == 0)
									{
										varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);
									}
									j++;
									varcar[j] = new RealAndString();
									var = "";
									varcar[j].StringValue = "-";
									j++;
									varcar[j] = new RealAndString();
								}
							}
							else
							{
								varcar[j].StringValue = "-";
								j++;
								varcar[j] = new RealAndString();
							}
						}
					}
					// Multiplication and division close their left operand exactly like '+' and
					// '-'.
					if (Calcul[i] == '*')
					{
						// When '!' comes before the operator, only the operator token is emitted
						// and no pending number is closed. With nothing before it, it has no left
						// operand.
						if (i == 0)
							errorFound = true;
						else if (Calcul[i - 1] != '!')
						{
							if (isNegatif == true)
							{
								VerifieBaseDepart(var);
								if (erreur == 0)
								{
									varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);
								}
								j++;
								varcar[j] = new RealAndString();
								var = "";
								varcar[j].StringValue = "*";
								j++;
								varcar[j] = new RealAndString();
								isNegatif = false;
							}
							else
							{
								VerifieBaseDepart(var);
								if (erreur == 0)
								{
									varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);
								}
								j++;
								varcar[j] = new RealAndString();
								var = "";
								varcar[j].StringValue = "*";
								j++;
								varcar[j] = new RealAndString();
							}
						}
						else
						{
							varcar[j].StringValue = "*";
							j++;
							varcar[j] = new RealAndString();
						}
					}
					if (Calcul[i] == '/')
					{
						if (i == 0)
							errorFound = true;
						else if (Calcul[i - 1] != '!')
						{
							if (isNegatif == true)
							{
								VerifieBaseDepart(var);
								if (erreur == 0)
								{
									varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);
								}
								j++;
								varcar[j] = new RealAndString();
								var = "";
								varcar[j].StringValue = "/";
								j++;
								varcar[j] = new RealAndString();
								isNegatif = false;
							}
							else
							{
								VerifieBaseDepart(var);
								if (erreur == 0)
								{
									varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);
								}
								j++;
								varcar[j] = new RealAndString();
								var = "";
								varcar[j].StringValue = "/";
								j++;
								varcar[j] = new RealAndString();
							}
						}
						else
						{
							varcar[j].StringValue = "/";
							j++;
							varcar[j] = new RealAndString();
						}
					}
					// Keeps the net count of '(' minus ')' for the balance check at the last
					// character.
					if (Calcul[i] == '(')
					{
						ParenGestion++;
						if (i != 0)
						{
							if (i > 0)
							{
								// A digit or ')' before '(' closes the pending number without an
								// operator token, so two numbers end up next to each other.
								if (Calcul[i - 1] == '0' || Calcul[i - 1] == '1' || Calcul[i - 1] == '2' || Calcul[i - 1] == '3' || Calcul[i - 1] == '4'
							|| Calcul[i - 1] == '5' || Calcul[i - 1] == '6' || Calcul[i - 1] == '7' || Calcul[i - 1] == '8' || Calcul[i - 1] == '9' || Calcul[i - 1] == ')')
								{
									VerifieBaseDepart(var);
									if (erreur == 0)
									{
										varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);
									}
									j++;
									varcar[j] = new RealAndString();
									var = "";
								}
								// After one of these letters the pending number is closed only
								// when digits were actually collected.
								if (Calcul[i - 1] == 'n' || Calcul[i - 1] == 'o' || Calcul[i - 1] == 'g' || Calcul[i - 1] == 's')
								{
									if (var != "")
									{
										VerifieBaseDepart(var);
										if (erreur == 0)
										{
											varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);
										}
										j++;
										varcar[j] = new RealAndString();
										var = "";
									}

								}
							}
						}
					}
					if (Calcul[i] == ')')
						ParenGestion--;
					// At the last character of a text of two or more characters the final number
					// is closed, provided it ends in a digit, A–F or ')'; a trailing operator
					// leaves no final number.
					if (taille - 1 >= 1)
					{
						if (i == taille - 1)
						{
							if (Calcul[taille - 1] == 'A' || Calcul[taille - 1] == '0' || Calcul[taille - 1] == '1' || Calcul[taille - 1] == '2'
								|| Calcul[taille - 1] == '3' || Calcul[taille - 1] == '4' || Calcul[taille - 1] == '5' || Calcul[taille - 1] == '6'
								|| Calcul[taille - 1] == '7' || Calcul[taille - 1] == '8' || Calcul[taille - 1] == '9' || Calcul[taille - 1] == 'B'
								|| Calcul[taille - 1] == 'C' || Calcul[taille - 1] == 'D' || Calcul[taille - 1] == 'E' || Calcul[taille - 1] == 'F' || Calcul[taille - 1] == ')')
							{
								if (isNegatif == true)
								{
									VerifieBaseDepart(var);
									if (erreur == 0)
									{
										varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);
									}
									// resultat gets the last number's value, which stands as the
									// answer when Calcul holds no operator.
									resultat = varcar[j].RealVal.ToString();
									j++;
									varcar[j] = new RealAndString();
									var = "";
									isNegatif = false;
								}
								else
								{
									VerifieBaseDepart(var);
									if (erreur == 0)
									{
										varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);

									}
									resultat = varcar[j].RealVal.ToString();
									j++;
									varcar[j] = new RealAndString();
									var = "";
								}
							}
							// Only the net count is checked, so ")(" balances to 0 and passes.
							if (ParenGestion < 0 || ParenGestion > 0)
							{
								if (ParenGestion < 0)
								{
									errorLog = "ERREUR, Parenthèses fermées jamais ouvertes. \n Veuillez corriger";
								}

								if (ParenGestion > 0)
								{
									errorLog = "ERREUR, Parenthèses ouvertes jamais fermées. \n Veuillez corriger";
								}
								errorFound = true;
							}
						}
					}
					else if ((taille - 1) == 0)
					{
						VerifieBaseDepart(var);
						if (erreur == 0)
						{
							varcar[j].RealVal = PassageEnBase10(var, baseDépart, bits, isNegatif);

						}
						resultat = varcar[j].RealVal.ToString();
						j++;
						varcar[j] = new RealAndString();
						var = "";
					}

					M = m;
					J = j;
					z = 0;
				}
			}
			else
			{
				errorFound = true;
			}
		}

		/// <summary>
		/// Sets erreur to 1 if any character is outside the digits of baseDépart. A ',' fails in
		/// each of the four bases, an empty string passes, and any other base is not checked.
		/// </summary>
		private void VerifieBaseDepart(string nombre)
		{
			erreur = 0;
			char[] number = nombre.ToCharArray();
			int baseVerif = baseDépart;

			if (baseVerif == 2)
			{
				for (int i = 0; i < number.Length; i++)
				{
					if (number[i] != '0' && number[i] != '1')
					{
						erreur = 1;
					}
				}
			}
			if (baseVerif == 8)
			{
				for (int i = 0; i < number.Length; i++)
				{
					if (number[i] != '0' && number[i] != '1' && number[i] != '2' && number[i] != '3' && number[i] != '4' &&
						number[i] != '5' && number[i] != '6' && number[i] != '7')
					{
						erreur = 1;
					}
				}
			}
			if (baseVerif == 10)
			{
				for (int i = 0; i < number.Length; i++)
				{
					if (number[i] != '0' && number[i] != '1' && number[i] != '2' && number[i] != '3' && number[i] != '4' &&
						number[i] != '5' && number[i] != '6' && number[i] != '7' && number[i] != '8' && number[i] != '9')
					{
						erreur = 1;
					}
				}
			}
			if (baseVerif == 16)
			{
				for (int i = 0; i < number.Length; i++)
				{
					if (number[i] != '0' && number[i] != '1' && number[i] != '2' && number[i] != '3' && number[i] != '4' && number[i] != '5' &&
						number[i] != '6' && number[i] != '7' && number[i] != '8' && number[i] != '9' && number[i] != 'A' && number[i] != 'B' &&
						number[i] != 'C' && number[i] != 'D' && number[i] != 'E' && number[i] != 'F')
					{
						erreur = 1;
					}
				}
			}
		}

		/// <summary>
		/// Evaluates the innermost groups one by one until no '(' remains, then converts the final
		/// value to baseArrivée and stores it in resultat. It returns early with resultat unchanged
		/// when Répartisseur reports an error or the last digit check failed.
		/// </summary>
		public void Calculateur()
		{
			Machines compositeur = new Machines();
			// The expression passed on is Recomposeur's output, both here and after each
			// substitution.
			string Compose = compositeur.Recomposeur(this.opération);
			while (true)
			{
				int ConstrucParenOuv = 0;
				int ConstrucParenFerm = 0;
				var = "";
				cap = "";
				j = 0;
				k = 0;
				l = 0;
				m = 0;

				char[] chaine = Compose.ToCharArray();
				t = Compose.Length;
				z = 0;
				// Detects whether any '(' remains; it decides between evaluating a group and
				// finishing.
				while (z < t)
				{
					if (Compose[z] == '(')
					{
						Uparen = true;
					}
					z++;
				}
				if (Uparen == true) //Une(1) ou plusieurs(!1) parenthèses
				{
					// Searching from the end finds the last '(', which has no '(' after it, so the
					// group up to the next ')' contains no nested parentheses.
					for (int i = t - 1; i >= 0; i--)
					{
						if (chaine[i] == '(')
						{
							ConstrucParenOuv = i; //Index début parenthèse
							// The first ')' after that '(' closes the group.
							for (int j = ConstrucParenOuv; j < t; j++)
							{
								if (chaine[j] == ')')
								{
									ConstrucParenFerm = j; //Index fin parenthèse
									break;
								}
							}
							for (int k = ConstrucParenOuv + 1; k < ConstrucParenFerm; k++)
							{
								cap += chaine[k];
							}
							// No ')' after the last '(': the group can never be replaced.
							if (ConstrucParenFerm < ConstrucParenOuv)
							{
								errorLog = "ERREUR, Parenthèses ouvertes jamais fermées. \n Veuillez corriger";
								errorFound = true;
							}
							break;
						}
					}
				}
				else
				{
					cap = Compose; //Zero parentèse
					Uparen = false;
				}

				string Calcul = cap;


				// Tokenizes the group (or whole expression) and fills J.
				Répartisseur(Calcul, Calcul.Length, var, j, k, l, m);
				if (errorFound)
				{
					return;
				}
				


				// erreur reflects the last number checked by VerifieBaseDepart.
				if (erreur != 0)
				{
					errorLog = "ERREUR détectée dans le calcul. \n Reprenez SVP";
					return;
				}

				// Reduces varcar; the value is left in resultat.
				Calculer();

				if (Uparen == true)
				{

					// The group's value is rounded and rewritten in the input base so it can stand
					// in the expression as an ordinary number. For "(2+3)*4" in base 10 the pass
					// gives 5, the text becomes "5*4", and the next pass gives 20.
					resultat = (Math.Round(double.Parse(resultat), 0)).ToString();
					resultat = RetourEnBaseX(double.Parse(resultat), baseDépart, bits);

					Compose = compositeur.Recomposeur(Compose.Replace("(" + cap + ")", resultat));
					Uparen = false;
				}
				else
				{
					break;
				}

			}
			resultat = (Math.Round(double.Parse(resultat), 0)).ToString(); //POUR ENLEVER LES CHIFFRES APRES LA VIRGULE EN DECIMALE
			// Only the final value goes to the output base and bit width.
			resultat = RetourEnBaseX(double.Parse(resultat), baseArrivée, bits);

		}

		/// <summary>
		/// All '*' and '/' are reduced first, then '+' and '-', so "2+3*4" gives 14.
		/// </summary>
		private void Calculer()
		{
			DivisionMultiplication();
			AdditionSoustraction();
		}

		//CONVERSIONS EN BASES DIVERSES ET VARIEES

		private double ConvertirEnBase10(string N, int baseDep, int bit)
		{
			// Converts the digits of N from base baseDep to a number by weighting each digit with
			// a power of the base. The bit argument is not read.
			double resu;
			int[] vectint = new int[1000];
			int[] poind = new int[1000];
			char[] carac = N.ToCharArray();
			int L = carac.Length;
			bool found = false;
			int te = 0, td = 0;

			for (int i = 0; i < L; i++)
			{
				if (carac[i] == '0')
					vectint[i] = 0;
				if (carac[i] == '1')
					vectint[i] = 1;
				if (carac[i] == '2')
					vectint[i] = 2;
				if (carac[i] == '3')
					vectint[i] = 3;
				if (carac[i] == '4')
					vectint[i] = 4;
				if (carac[i] == '5')
					vectint[i] = 5;
				if (carac[i] == '6')
					vectint[i] = 6;
				if (carac[i] == '7')
					vectint[i] = 7;
				if (carac[i] == '8')
					vectint[i] = 8;
				if (carac[i] == '9')
					vectint[i] = 9;
				if (carac[i] == 'A')
					vectint[i] = 10;
				if (carac[i] == 'B')
					vectint[i] = 11;
				if (carac[i] == 'C')
					vectint[i] = 12;
				if (carac[i] == 'D')
					vectint[i] = 13;
				if (carac[i] == 'E')
					vectint[i] = 14;
				if (carac[i] == 'F')
					vectint[i] = 15;
				te++;
				if (carac[i] == ',' || carac[i] == '.')
				{
					i++;
					for (int j = 0; j < L - i; j++)
					{
						if (carac[i] == '0')
							poind[j] = 0;
						if (carac[i] == '1')
							poind[j] = 1;
						if (carac[i] == '2')
							poind[j] = 2;
						if (carac[i] == '3')
							poind[j] = 3;
						if (carac[i] == '4')
							poind[j] = 4;
						if (carac[i] == '5')
							poind[j] = 5;
						if (carac[i] == '6')
							poind[j] = 6;
						if (carac[i] == '7')
							poind[j] = 7;
						if (carac[i] == '8')
							poind[j] = 8;
						if (carac[i] == '9')
							poind[j] = 9;
						if (carac[i] == 'A')
							poind[j] = 10;
						if (carac[i] == 'B')
							poind[j] = 11;
						if (carac[i] == 'C')
							poind[j] = 12;
						if (carac[i] == 'D')
							poind[j] = 13;
						if (carac[i] == 'E')
							poind[j] = 14;
						if (carac[i] == 'F')
							poind[j] = 15;
						td++;
					}
					found = true;
					break;
				}
			}
			if (found == false)
			{
				// Each digit is weighted by the base raised to its place counted from the right:
				// "1011" in base 2 gives 8 + 0 + 2 + 1 = 11.
				long cal = 0;
				int dd = 0, bcd = baseDep;
				for (int w = 0; w < te; w++)
				{
					dd = w + 1;
					// The integer path multiplies in long. te counts only the digits before any
					// separator.
					cal += vectint[w] * (long)Math.Pow(bcd, te - dd);
				}
				resu = cal;
			}
			else
			{
				double cal = 0;
				int dd = 0, bcd = baseDep;
				for (int w = 0; w < te; w++)
				{
					dd = w + 1;
					cal += vectint[w] * (Math.Pow(bcd, te - dd));
				}
				for (int w = 0; w < td; w++)
				{
					dd = w + 1;
					cal += poind[w] * (Math.Pow(bcd, -dd));
				}
				resu = cal;

			}
			return resu;
		}

		/// <summary>
		/// Writes a non-negative whole N as digits of baseAriv, adding zeros in front up to the
		/// digits of a bit-wide word (8 bits: 8 binary, 3 octal or 2 hex digits). Division by the
		/// base collects digits least significant first, and they are then read in reverse.
		/// </summary>
		private string ConvertirEnBaseX(double N, int baseAriv, int bit)
		{
			string binaire = "";
			// For octal and hex, bit becomes a digit count: (8+2)/3 = 3, 16 gives 6, 32 gives 11,
			// 64 gives 22 octal digits, and 8/4 = 2 hex digits. Base 2 keeps one digit per bit.
			if (baseAriv == 8)
				bit = (bit + 2) / 3;
			if (baseAriv == 16)
				bit = bit / 4;
			if (baseAriv == 2 || baseAriv == 8)
			{
				int bcd = baseAriv;
				string binaireOrdre = "";
				long[] Binair = new long[9000];
				long reste;
				int j = 0, i = 0;
				long d;
				reste = (long)N % bcd;
				Binair[j] = reste;
				d = (long)((N - reste) / bcd);
				// The base itself is written as "10" padded, e.g. 8 in octal at 8 bits gives
				// "010".
				if (N == bcd)
				{

					for (int k = 0; k < bit - 2; k++)
					{
						binaire += "0";
					}
					binaire += "10";
				}
				// A single-digit value is padded directly, e.g. 1 in base 2 at 8 bits gives
				// "00000001".
				if (N < bcd)
				{
					for (int k = 0; k < bit - 1; k++)
					{
						binaire += "0";
					}
					binaire += N;
				}
				// Repeated division stores the remainders least significant first; the last
				// quotient becomes the top digit.
				while (d >= bcd)
				{
					j++;
					reste = d % bcd;
					Binair[j] = reste;
					d = (d - reste) / bcd;
				}
				j++;
				Binair[j] = d;
				i = j;
				// Fills zeros above the top digit until bit digits exist.
				while (i < bit - 1)
				{
					i++;
					Binair[i] = 0;
				}
				// Only values above the base use the division result. For 10 in octal at 8 bits
				// the stored digits are 2, 1, 0, read back as "012".
				if (N > bcd)
				{
					for (j = i; j >= 0; j--)
					{
						binaireOrdre += Binair[j];
					}
					binaire = binaireOrdre;
				}
			}
			if (baseAriv == 10)
			{
				binaire = "";
				for (int i = 0; i < bit - N.ToString().Length; i++)
				{
					binaire += "0";
				}
				binaire += N;
			}
			// Same scheme with convert turning each remainder into a hex character; 255 at 8 bits
			// gives remainders 15, 15 and so "FF".
			if (baseAriv == 16)
			{
				int bcd = baseAriv;
				string Hexadeciml = "";
				string[] hexdo = new string[2000];
				long rest, quot;
				int a = 0, o = 0;
				rest = (long)N % bcd;
				hexdo[a] = convert(rest);
				quot = (long)((N - rest) / bcd);

				if (N == bcd)
				{

					for (int k = 0; k < bit - 2; k++)
					{
						binaire += "0";
					}
					binaire += "10";
				}
				if (N < bcd)
				{
					for (int k = 0; k < bit - 1; k++)
					{
						binaire += "0";
					}
					binaire += convert((long)N);
				}
				while (quot >= bcd)
				{
					a++;
					rest = quot % bcd;
					hexdo[a] = convert(rest);
					quot = (quot - rest) / bcd;
				}
				a++;
				hexdo[a] = convert(quot);
				o = a;
				while (o < bit - 1)
				{
					o++;
					hexdo[o] = convert(0);
				}
				if (N > bcd)
				{
					for (a = o; a >= 0; a--)
					{
						Hexadeciml += hexdo[a];
					}
					binaire = Hexadeciml;
				}
			}
			return binaire;
		}

		/// <summary>
		/// Finds the leftmost '*' or '/', stores the result in the left operand, shifts the rest of
		/// varcar two places left and starts again from the front, so these operators apply left to
		/// right. [6,*,2,+,1] becomes [12,+,1] with J going from 5 to 3.
		/// </summary>
		private void DivisionMultiplication()
		{
			bool recommence = true;
			while (recommence)
			{
				recommence = false;
				j = 0;
				while (j < J)
				{
					if (varcar[j].StringValue == "/" || varcar[j].StringValue == "*")
					{
						if (varcar[j].StringValue == "/")
						{
							varcar[j - 1].RealVal = varcar[j - 1].RealVal / varcar[j + 1].RealVal;
						}
						if (varcar[j].StringValue == "*")
						{
							varcar[j - 1].RealVal = varcar[j - 1].RealVal * varcar[j + 1].RealVal;
						}
						resultat = (varcar[j - 1].RealVal).ToString();
						// Each token two places to the right is copied down as an operator when
						// getType() is 1 or as a number when it is 0.
						for (int k = j; k < J - 2; k++)
						{
							if (varcar[k + 2].getType() == 1)
							{
								varcar[k].StringValue = varcar[k + 2].StringValue;
								varcar[k].RealVal = 0;
								varcar[k].setType(1);
							}
							else if (varcar[k + 2].getType() == 0)
							{
								varcar[k].RealVal = varcar[k + 2].RealVal;
								// Clearing the text keeps a copied number from still matching an
								// old "*" or "/" on the next scan.
								varcar[k].StringValue = "";
								varcar[k].setType(0);
							}
						}
						J -= 2;
						recommence = true;
						break;
					}
					j++;
				}
			}
		}

		/// <summary>
		/// Walks the tokens once; each '+' or '-' stores its result in the right operand, so the
		/// running total moves rightward and ends in the last number. [10,-,3,+,2] gives 7 in slot
		/// 2, then 9 in slot 4, and resultat "9".
		/// </summary>
		private void AdditionSoustraction()
		{
			j = 0;
			while (j < J)
			{
				if (varcar[j].StringValue == "-")
				{
					varcar[j + 1].RealVal = varcar[j - 1].RealVal - varcar[j + 1].RealVal;
					resultat = (varcar[j + 1].RealVal).ToString();
				}
				if (varcar[j].StringValue == "+")
				{
					varcar[j + 1].RealVal = varcar[j - 1].RealVal + varcar[j + 1].RealVal;
					resultat = (varcar[j + 1].RealVal).ToString();
				}
				j++;
			}
		}

		//AUTRES FONCTIONS

		private double PassageEnBase10(string N, int baseDep, int bit, bool isNegatif)
		{
			// Converts one unsigned digit string in baseDep to a signed base-10 value, applying
			// the minus sign from isNegatif.
			double depEnBase10 = 0;
			// Binary digits go straight to TraiteBase2, which reads a full-width leading 1 as
			// negative, and a unary minus then negates that value: at 8 bits "101" gives 5 and
			// "11111011" gives -5.
			if (baseDep == 2) //ENTREE BINAIRE
			{
				depEnBase10 = TraiteBase2(N, bit);
				if (isNegatif == true)
				{
					depEnBase10 = -1 * depEnBase10;
				}
			}
			// Octal is widened to bit binary digits, and a minus is applied as two's complement
			// (invert, add 1). "-177" at 8 bits gives "001111111", then "110000001", then
			// "10000001", which TraiteBase2 reads as -127.
			if (baseDep == 8) //ENTREE OCTAL
			{
				N = ConvertirEnBase2(N, 8, bit);
				if (isNegatif == true)
				{
					N = InverseBit(N);
					N = Ajoute_1(N);
					// The padding 0 of a bit + 1 digit string is now a 1; a value that fits in bit
					// digits keeps a single sign bit.
					if (N.Length == bit + 1 && N[1] == '1')
						N = N.Substring(1);
				}
				depEnBase10 = TraiteBase2(N, bit);
			}
			// Decimal text is parsed directly; the bit width does not limit it.
			if (baseDep == 10) //ENTREE DECIMALE
			{
				if (isNegatif == true)
				{
					depEnBase10 = -1 * double.Parse(N);
				}
				else
				{
					depEnBase10 = double.Parse(N);
				}
			}
			// Hex is widened to bits the same way, so "FF" at 8 bits reads as -1, and "-5" becomes
			// "11111011", read as -5.
			if (baseDep == 16) //ENTREE HEXADECIMALE
			{
				N = ConvertirEnBase2(N, 16, bit);
				if (isNegatif == true)
				{
					N = InverseBit(N);
					N = Ajoute_1(N);
				}
				depEnBase10 = TraiteBase2(N, bit);
			}
			return depEnBase10;
		}

		/// <summary>
		/// Writes a value in baseAriv: decimal as plain text, non-negative values by
		/// ConvertirEnBaseX, and negative ones as two's complement at bit width. For -5 at 8 bits,
		/// 5 gives "00000101", inverted and incremented "11111011", grouped as "FB" in hex or "373"
		/// in octal.
		/// </summary>
		private string RetourEnBaseX(double n, int baseAriv, int bit)
		{
			string retourEnBaseX = "";
			if (baseAriv == 10)
			{
				retourEnBaseX = n.ToString();
			}
			else
			{
				if (n >= 0)
				{
					retourEnBaseX = ConvertirEnBaseX(n, baseAriv, bit);
				}
				if (n < 0)
				{
					double N = -1 * n;
					string transi = ConvertirEnBaseX(N, 2, bit);
					transi = InverseBit(transi);
					transi = Ajoute_1(transi);
					retourEnBaseX = DécomposeEnBaseX(transi, baseAriv, bit);
				}
			}
			return retourEnBaseX;
		}

		/// <summary>
		/// Subtracts 1 from a binary string with borrow and keeps the width. For example, "1000"
		/// becomes "0111". For an all-zeros string the borrow passes the first digit and is taken
		/// from the sign bit that TraiteBase2 dropped: "0000000" gives "01111111".
		/// </summary>
		private static string Retranche_1(string nombre_Bin)
		{
			char[] nombre_Binaire = nombre_Bin.ToCharArray();
			int N = nombre_Binaire.Length - 1;
			int vi = N;
			string retranche_1 = "";
			if (nombre_Binaire[N] == '1')
			{
				nombre_Binaire[N] = '0';
				for (int i = 0; i < nombre_Binaire.Length; i++)
				{
					retranche_1 = retranche_1 + nombre_Binaire[i];
				}
				return retranche_1;
			}
			else if (nombre_Binaire[N] == '0')
			{
				nombre_Binaire[N] = '1';
				N = vi - 1;
				while (vi > 0)
				{
					vi--;
					if (nombre_Binaire[vi] == '1')
					{
						nombre_Binaire[vi] = '0';
						for (int i = 0; i < nombre_Binaire.Length; i++)
						{
							retranche_1 = retranche_1 + nombre_Binaire[i];
						}
						return retranche_1;
					}
					else if (nombre_Binaire[vi] == '0')
					{
						nombre_Binaire[vi] = '1';
					}
				}
				return "0" + new string(nombre_Binaire);
			}
			return retranche_1;
		}

		/// <summary>
		/// Swaps each '0' and '1' and leaves other characters as they are, keeping the length;
		/// "0101" gives "1010".
		/// </summary>
		private static string InverseBit(string nombre)
		{
			char[] inv = nombre.ToCharArray();
			string inverse = "";
			for (int i = 0; i < inv.Length; i++)
			{
				if (inv[i] == '0')
				{
					inv[i] = '1';
				}
				else if (inv[i] == '1')
				{
					inv[i] = '0';
				}
			}
			for (int i = 0; i < inv.Length; i++)
			{
				inverse = inverse + inv[i];
			}
			return inverse;
		}

		/// <summary>
		/// Adds 1 to a binary string with the carry moving left and the width kept: "11111010"
		/// gives "11111011" and "0111" gives "1000".
		/// </summary>
		private static string Ajoute_1(string nombre_Bin)
		{
			char[] nombre_Binaire = nombre_Bin.ToCharArray();
			int N = nombre_Binaire.Length - 1;
			int vi = N;
			string ajoute_1 = "";
			if (nombre_Binaire[N] == '0')
			{
				nombre_Binaire[N] = '1';
				for (int i = 0; i < nombre_Binaire.Length; i++)
				{
					ajoute_1 = ajoute_1 + nombre_Binaire[i];
				}					
				return ajoute_1;
			}
			else if (nombre_Binaire[N] == '1')
			{
				nombre_Binaire[N] = '0';
				N = vi - 1;
				while (vi > 0)
				{
					vi--;
					if (nombre_Binaire[vi] == '0')
					{
						nombre_Binaire[vi] = '1';
						for (int i = 0; i < nombre_Binaire.Length; i++)
						{
							ajoute_1 = ajoute_1 + nombre_Binaire[i];
						}
						return ajoute_1;
					}
					else if (nombre_Binaire[vi] == '1')
					{
						nombre_Binaire[vi] = '0';
					}
				}
			}
			return ajoute_1;
		}

		/// <summary>
		/// Turns one digit value into a group of bit binary digits (3 for octal, 4 for hex): 5 with
		/// 3 gives "101", 10 with 4 gives "1010", 2 with 3 gives "010".
		/// </summary>
		private static string DécomposeEnBase2(int N, int bit)
		{
			string binaire = "";

			int bcd = 2;
			string binaireOrdre = "";
			int[] Binair = new int[2000];
			double reste;
			int j = 0, i = 0;
			int d;
			reste = N % bcd;
			Binair[j] = (int)reste;
			d = (int)((N - reste) / bcd);
			// Values 0, 1 and 2 are written from fixed patterns; only widths 3 and 4 are handled
			// for them.
			if (N == bcd)
			{
				if (bit == 3)
					binaire = "010";
				if (bit == 4)
					binaire = "0010";
			}
			if (N < bcd)
			{
				if (bit == 3)
				{
					binaire = "00";
					binaire += N;
				}
				if (bit == 4)
				{
					binaire = "000";
					binaire += N;
				}
			}
			while (d >= bcd)
			{
				j++;
				reste = d % bcd;
				Binair[j] = (int)reste;
				d = (int)((d - reste) / bcd);
			}
			j++;
			Binair[j] = d;
			i = j;
			while (i < bit - 1)
			{
				i++;
				Binair[i] = 0;
			}
			// Larger values use the remainders read back from the top digit down.
			if (N > bcd)
			{
				for (j = i; j >= 0; j--)
				{
					binaireOrdre += Binair[j];
				}
				binaire = binaireOrdre;
			}
			return binaire;
		}

		/// <summary>
		/// Maps a 3- or 4-bit group to its octal or hex digit; patterns from "1000" up exist only
		/// in four bits, and any other text gives "".
		/// </summary>
		private static string Identificateur(string H)
		{
			string retour = "";
			if (H == "000" || H == "0000")
			{
				retour = "0";
			}
			if (H == "001" || H == "0001")
			{
				retour = "1";
			}
			if (H == "010" || H == "0010")
			{
				retour = "2";
			}
			if (H == "011" || H == "0011")
			{
				retour = "3";
			}
			if (H == "100" || H == "0100")
			{
				retour = "4";
			}
			if (H == "101" || H == "0101")
			{
				retour = "5";
			}
			if (H == "110" || H == "0110")
			{
				retour = "6";
			}
			if (H == "111" || H == "0111")
			{
				retour = "7";
			}
			if (H == "1000")
			{
				retour = "8";
			}
			if (H == "1001")
			{
				retour = "9";
			}
			if (H == "1010")
			{
				retour = "A";
			}
			if (H == "1011")
			{
				retour = "B";
			}
			if (H == "1100")
			{
				retour = "C";
			}
			if (H == "1101")
			{
				retour = "D";
			}
			if (H == "1110")
			{
				retour = "E";
			}
			if (H == "1111")
			{
				retour = "F";
			}
			return retour;
		}

		/// <summary>
		/// Regroups a binary string into digits of baseAriv: binary passes through, octal reads
		/// three bits at a time, hex four.
		/// </summary>
		private static string DécomposeEnBaseX(string N, int baseAriv, int bit)
		{
			string retour = "";
			string binarTrans = "";

			if (baseAriv == 2)
			{
				retour = N;
			}
			if (baseAriv == 8)
			{
				// The zeros in front make the length a multiple of three: 8+1 = 9, 16+2 = 18, 32+1
				// = 33, 64+2 = 66 bits. Any other width leaves the text empty and gives "".
				if (bit == 8)
				{
					binarTrans += "0";
					binarTrans += N;
				}
				if (bit == 16)
				{
					binarTrans += "00";
					binarTrans += N;
				}
				if (bit == 32)
				{
					binarTrans += "0";
					binarTrans += N;
				}
				if (bit == 64)
				{
					binarTrans += "00";
					binarTrans += N;
				}
				int i = 0;
				while (i < binarTrans.Length)
				{
					string H = "";
					H += binarTrans[i];
					H += binarTrans[i + 1];
					H += binarTrans[i + 2];
					retour += Identificateur(H);
					i += 3;
				}
			}
			// The supported widths are multiples of four, so hex needs no padding.
			if (baseAriv == 16)
			{
				retour = "";
				binarTrans = N;
				int i = 0;
				while (i < binarTrans.Length)
				{
					string H = "";
					H += binarTrans[i];
					H += binarTrans[i + 1];
					H += binarTrans[i + 2];
					H += binarTrans[i + 3];
					retour += Identificateur(H);
					i += 4;
				}
			}
			return retour;
		}

		/// <summary>
		/// Empty unless a number could not fit in the chosen bit width.
		/// </summary>
		public string conPossible()
		{
			return isPos;
		}

		/// <summary>
		/// Reads a binary string as a two's complement value of width bit. Shorter strings are
		/// positive, a full-width string with a leading 1 is negative, and a string one longer must
		/// start with a padding '0' so its second digit acts as the sign.
		/// </summary>
		private double TraiteBase2(string N, int bit)
		{
			double depEnBase10 = 0;
			if (bit == 8)
			{
				// Fewer digits than the width means the sign bit is 0, so the value is positive.
				if (N.Length < 8)
				{
					depEnBase10 = ConvertirEnBase10(N, 2, 8);
				}
				if (N.Length == 8)
				{
					if (N[0] == '0')
					{
						depEnBase10 = ConvertirEnBase10(N, 2, 8);
					}
					else if (N[0] == '1')
					{
						// The magnitude is found by dropping the sign bit, subtracting 1 and
						// inverting. "11111011" gives "1111011", then "1111010", then "0000101" =
						// 5, so -5; "10000000" gives "0000000", then "01111111", then "10000000" =
						// 128, so -128.
						string NN = "";
						for (int cc = 1; cc < N.Length; cc++)
						{
							NN += N[cc];
						}
						N = Retranche_1(NN);
						N = InverseBit(N);
						depEnBase10 = -1 * ConvertirEnBase10(N, 2, 8);
					}
				}
				// This length comes from ConvertirEnBase2 keeping a leading padding '0'; N[1] is
				// then the sign.
				if (N.Length == 9)
				{
					if (N[0] == '0')
					{
						if (N[1] == '0')
						{
							depEnBase10 = ConvertirEnBase10(N, 2, 8);
						}
						else if (N[1] == '1')
						{
							string NN = "";
							for (int cc = 2; cc < N.Length; cc++)
							{
								NN += N[cc];
							}
							N = Retranche_1(NN);
							N = InverseBit(N);
							depEnBase10 = -1 * ConvertirEnBase10(N, 2, 8);
						}
					}
					else if (N[0] == '1')
					{
						// Only the message is stored; the caller receives 0 and continues with it.
						this.isPos = "Représentation du nombre sur 8 bits impossible " + "\n" + "Opération avortée";
						return 0;
					}
				}
				else if (N.Length > 9)
				{
					this.isPos = "Représentation du nombre sur 8 bits impossible " + "\n" + "Opération avortée";
					return 0;
				}
			}
			// Same rules at 16 bits, with 17 digits as the padded length.
			if (bit == 16)
			{
				if (N.Length < 16)
				{
					depEnBase10 = ConvertirEnBase10(N, 2, 16);
				}
				if (N.Length == 16)
				{
					if (N[0] == '0')
					{
						depEnBase10 = ConvertirEnBase10(N, 2, 16);
					}
					else if (N[0] == '1')
					{
						string NN = "";
						for (int cc = 1; cc < N.Length; cc++)
						{
							NN += N[cc];
						}
						N = Retranche_1(NN);
						N = InverseBit(N);
						depEnBase10 = -1 * ConvertirEnBase10(N, 2, 16);
					}
				}
				if (N.Length > 16 && N.Length <= 17)
				{
					if (N[0] == '0')
					{
						if (N[1] == '0')
						{
							depEnBase10 = ConvertirEnBase10(N, 2, 16);
						}
						else if (N[1] == '1')
						{
							string NN = "";
							for (int cc = 2; cc < N.Length; cc++)
							{
								NN += N[cc];
							}
							N = Retranche_1(NN);
							N = InverseBit(N);
							depEnBase10 = -1 * ConvertirEnBase10(N, 2, 16);
						}
					}
					else
					{
						this.isPos = "Représentation du nombre sur 16 bits impossible " + "\n" + "Opération avortée";
						return 0;
					}
				}
				else if (N.Length > 17)
				{
					this.isPos = "Représentation du nombre sur 16 bits impossible " + "\n" + "Opération avortée";
					return 0;
				}
			}
			// Same rules at 32 bits, with 33 digits as the padded length.
			if (bit == 32)
			{
				if (N.Length < 32)
				{
					depEnBase10 = ConvertirEnBase10(N, 2, 32);
				}
				if (N.Length == 32)
				{
					if (N[0] == '0')
					{
						depEnBase10 = ConvertirEnBase10(N, 2, 32);
					}
					else if (N[0] == '1')
					{
						string NN = "";
						for (int cc = 1; cc < N.Length; cc++)
						{
							NN += N[cc];
						}
						N = Retranche_1(NN);
						N = InverseBit(N);
						depEnBase10 = -1 * ConvertirEnBase10(N, 2, 32);
					}
				}
				if (N.Length > 32 && N.Length <= 33)
				{
					if (N[0] == '0')
					{
						if (N[1] == '0')
						{
							depEnBase10 = ConvertirEnBase10(N, 2, 32);
						}
						else if (N[1] == '1')
						{
							string NN = "";
							for (int cc = 2; cc < N.Length; cc++)
							{
								NN += N[cc];
							}
							N = Retranche_1(NN);
							N = InverseBit(N);
							depEnBase10 = -1 * ConvertirEnBase10(N, 2, 32);
						}
					}
					else
					{
						this.isPos = "Représentation du nombre sur 32 bits impossible " + "\n" + "Opération avortée";
						return 0;
					}
				}
				else if (N.Length > 33)
				{
					this.isPos = "Représentation du nombre sur 32 bits impossible " + "\n" + "Opération avortée";
					return 0;
				}
			}
			// Same rules at 64 bits, with 65 digits as the padded length.
			if (bit == 64)
			{
				if (N.Length < 64)
				{
					depEnBase10 = ConvertirEnBase10(N, 2, 64);
				}
				if (N.Length == 64)
				{
					if (N[0] == '0')
					{
						depEnBase10 = ConvertirEnBase10(N, 2, 64);
					}
					else if (N[0] == '1')
					{
						string NN = "";
						for (int cc = 1; cc < N.Length; cc++)
						{
							NN += N[cc];
						}
						N = Retranche_1(NN);
						N = InverseBit(N);
						depEnBase10 = -1 * ConvertirEnBase10(N, 2, 64);
					}
				}
				if (N.Length > 64 && N.Length <= 65)
				{
					if (N[0] == '0')
					{
						if (N[1] == '0')
						{
							depEnBase10 = ConvertirEnBase10(N, 2, 64);
						}
						else if (N[1] == '1')
						{
							string NN = "";
							for (int cc = 2; cc < N.Length; cc++)
							{
								NN += N[cc];
							}
							N = Retranche_1(NN);
							N = InverseBit(N);
							depEnBase10 = -1 * ConvertirEnBase10(N, 2, 64);
						}
					}
					else
					{
						this.isPos = "Représentation du nombre sur 64 bits impossible " + "\n" + "Opération avortée";
						return 0;
					}
				}
				else if (N.Length > 65)
				{
					this.isPos = "Représentation du nombre sur 64 bits impossible " + "\n" + "Opération avortée";
					return 0;
				}
			}
			return depEnBase10;
		}

		/// <summary>
		/// Expands octal digits into 3-bit groups and hex digits into 4-bit groups, then fits the
		/// bits to the width: shorter results are left-padded to bit digits, bit + 1 digits are
		/// kept only with a leading 0, and anything longer stores the width message and returns
		/// "Erreur".
		/// </summary>
		private string ConvertirEnBase2(string N, int baseDépart, int bit)
		{
			string bin = "";
			string binVrai = "";
			// Zero-filled buffer used for left padding when fewer than bit digits come out.
			char[] binFin = new char[bit];
			for (int i = 0; i < bit; i++)
			{
				binFin[i] = '0';
			}
			if (baseDépart == 8)
			{
				char[] TabNumb = N.ToCharArray();
				int vic = N.Length;
				for (int i = 0; i < vic; i++)
				{
					// Each character is parsed as one decimal digit and expanded to three bits.
					bin += DécomposeEnBase2(int.Parse(TabNumb[i].ToString()), 3);
				}
			}
			if (baseDépart == 16)
			{
				// Each hex character is first mapped to its value 0–15, then expanded to four
				// bits.
				int[] vecti = new int[99999];
				bin = "";
				int lg = N.Length;
				string all = N;
				for (int i = 0; i < lg; i++)
				{
					if (all[i] == '0')
						vecti[i] = 0;
					if (all[i] == '1')
						vecti[i] = 1;
					if (all[i] == '2')
						vecti[i] = 2;
					if (all[i] == '3')
						vecti[i] = 3;
					if (all[i] == '4')
						vecti[i] = 4;
					if (all[i] == '5')
						vecti[i] = 5;
					if (all[i] == '6')
						vecti[i] = 6;
					if (all[i] == '7')
						vecti[i] = 7;
					if (all[i] == '8')
						vecti[i] = 8;
					if (all[i] == '9')
						vecti[i] = 9;
					if (all[i] == 'A')
						vecti[i] = 10;
					if (all[i] == 'B')
						vecti[i] = 11;
					if (all[i] == 'C')
						vecti[i] = 12;
					if (all[i] == 'D')
						vecti[i] = 13;
					if (all[i] == 'E')
						vecti[i] = 14;
					if (all[i] == 'F')
						vecti[i] = 15;
				}
				for (int i = 0; i < lg; i++)
				{
					bin += DécomposeEnBase2(vecti[i], 4);
				}
			}
			// Leading zeros past bit+1 digits carry no value, as in a group written back with
			// padding.
			while (bin.Length > bit + 1 && bin[0] == '0')
				bin = bin.Substring(1);
			if (bin.Length == bit)
			{
				binVrai = bin;
			}
			// Octal "5" at 8 bits gives "101", placed at the right of the zero buffer as
			// "00000101".
			if (bin.Length < bit)
			{
				int position = 0;
				for (int i = bit - bin.Length; i < bit; i++)
				{
					binFin[i] = bin[position];
					position++;
				}
				for (int i = 0; i < binFin.Length; i++)
				{
					binVrai += binFin[i];
				}
			}
			// Octal "177" at 8 bits gives "001111111"; its leading 0 is padding, and TraiteBase2
			// handles the extra digit.
			if (bin.Length == bit + 1)
			{
				if (bin[0] == '0')
				{
					binVrai = bin;
				}
				else
				{
					// The returned text "Erreur" is not binary; the message in isPos is how the
					// overflow shows.
					this.isPos = "Représentation du nombre sur " + bit + " bits impossible " + "\n" + "Opération avortée";
					return "Erreur";
				}
			}
			else if (bin.Length > bit + 1)
			{
				this.isPos = "Représentation du nombre sur " + bit + " bits impossible " + "\n" + "Opération avortée";
				return "Erreur";
			}
			return binVrai;
		}
	}
}
