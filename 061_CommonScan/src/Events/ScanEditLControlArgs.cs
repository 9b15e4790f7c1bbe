/*
 * Event argument types that carry a changed contractor, a contractor with a flag saying whether it
 * is being created, and a loaded category. Each value is set once in the constructor and exposed
 * read-only, except IsEnter elsewhere.
 */
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;

namespace Common.Scan.Events
{
	public class KontrahentChangeEvent : EventArgs
	{
		public IKontrahentItem Kontrahent { get; }

		public KontrahentChangeEvent(IKontrahentItem kontrahent)
		{
			Kontrahent = kontrahent;
		}
	}

	public class KontrahentCreateEvent : EventArgs
	{
		public bool IsCreate { get; }
		public IKontrahentItem Kontrahent { get; private set; }

		public KontrahentCreateEvent(bool is_create, IKontrahentItem kontrahent)
		{
			IsCreate = is_create;
			Kontrahent = kontrahent;
		}
	}

	public class LoadEvent : EventArgs
	{
		readonly KategoriaKodOpisClass kategoria;


		public KategoriaKodOpisClass Kategoria
		{
			get
			{
				return kategoria;
			}
		}

		public LoadEvent(KategoriaKodOpisClass kategoria)
		{
			this.kategoria = kategoria;
		}
	}
}
