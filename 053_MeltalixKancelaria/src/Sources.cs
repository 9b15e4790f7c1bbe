/*
 * Supplies option lists for pickers: a "-----" placeholder valued -1, then sizes A and B named and
 * valued from gabarytType.
 */
using Meltalix.Business;
using Common.FK;
using System.Collections.Generic;
using Common.FK.Items;
using Meltalix.Business.ENadawcaService;

namespace Meltalix.Kancelaria
{
	public class Sources
	{
		public List<DaneClass> Gabaryty() => new List<DaneClass>() {
			new DaneClass( "-----",-1 ),
			new DaneClass( gabarytType.A.ToString(),(int)gabarytType.A ),
			new DaneClass( gabarytType.B.ToString(),(int)gabarytType.B ),
		};
	}
}
