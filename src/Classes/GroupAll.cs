/*
 * Builds the static list Groepen of distinct output groups: a leading no-action entry of type 99,
 * then one entry per distinct group name and type in use among the 216 outputs, then five fixed
 * logic groups of types 12 to 16. Each call to MaakGroepen clears the list and rebuilds it. It
 * then drops every group whose Type appears in x.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace MaxTool.Classes
{
	//definitie Groepen
	public class GroupAll
	{
		//statische variabelen
		static GroupAll gr;
		public static List<GroupAll> Groepen = new List<GroupAll>();
		//instantie variabelen
		string jn;
		int jo;
		public GroupAll()
		{
			//default ctor
		}
		//eigenschappen
		public string Groep
		{
			get { return jn; }
			set { jn = value; }
		}
		public int Type
		{
			get { return jo; }
			set { jo = value; }
		}
		//methods
		public static void MaakGroepen(int[] x)
		{
			Groepen.Clear();

			int bGevonden = 0;
			int teller2 = 0;
			string[] zGroepen = new string[100];
			int[] groepType = new int[100];
			
			
			for (int i = 0; i < zGroepen.Length; i++)
			{
				zGroepen[i] = "";
				groepType[i] = 99;
			}
			teller2 = 0;

			gr = new GroupAll { Groep = Taal.GroepGeenActie, Type = 99 };
			Groepen.Add(gr);
			//alle groepen
			for (int teller = 0; teller < 240; teller++)
			{
				//LED, Logica en Regelaars,Screen, Go
				if (teller < 60 || teller >= 79 && teller < 160 || teller >= 219)
				{ 
					// Only group numbers 0–59, 79–159 and 219–239 are checked, and the first
					// output using the group is enough. Type is the block of 20, so group 85 gets
					// type 4 and group 225 gets type 11.
					for (int k = 0; k < 216; k++)
					{

						if (Form1.UitgangVars[k].Groep == teller)
						{
							bGevonden = 0;
							// A name and type pair already collected is not added again, so groups
							// sharing a name within one block of 20 appear once.
							for (int l = 0; l < 100; l++)
							{
								try
								{
									if (zGroepen[l] == Form1.GroepTypeVars[teller].Groep && groepType[l] == teller / 20)
									{
										bGevonden = 1;
										break;
									}
								}
								catch { };
							}
							if (bGevonden == 0)
							{
								zGroepen[teller2] = Form1.GroepTypeVars[teller].Groep;
								groepType[teller2] = teller / 20;
								teller2++;
								gr = new GroupAll { Groep = Form1.GroepTypeVars[teller].Groep, Type = teller / 20 };
								Groepen.Add(gr);
							}
							break;
						
						}
					}
				}
			}
			//voeg speciale groepen toe logica
			gr = new GroupAll { Groep = Taal.Sferen, Type = 12 };
			Groepen.Add(gr);
			gr = new GroupAll { Groep = Taal.Tempsferen, Type = 13 };
			Groepen.Add(gr);
			gr = new GroupAll { Groep = Taal.Programmaties, Type = 14 };
			Groepen.Add(gr);
			gr = new GroupAll { Groep = Taal.ArtSound, Type = 15 };
			Groepen.Add(gr);
			gr = new GroupAll { Groep = Taal.MaxTempsferen, Type = 16 };
			Groepen.Add(gr);
			//verwijder de logica,regelaars en optische klokkies groepen die niet gebruikt worden
			//anders worden die ook gesynct...
			for (int teller = 0; teller < x.Length; teller++)
				foreach(GroupAll groep in Groepen)
					if (groep.Type == x[teller])
					{ 
						 // The break leaves the foreach before the changed list is enumerated
						 // again. teller-- makes the same x value be tested again, so all groups
						 // of that type are removed before moving on.
						 Groepen.Remove(groep);
						 teller--;
						 break;
					}
			
		}
	}
	
}
