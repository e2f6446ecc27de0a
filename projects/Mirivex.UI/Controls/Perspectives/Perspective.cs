using System;

namespace Mirivex.Controls.Perspectives
{
	public class Perspective
	{
		public Guid Guid { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// Private, so instances come only from Create or CreatePermanent.
		/// </summary>
		Perspective()
		{ }
		public static Perspective Create(Guid guid, string name)
		{
			return new Perspective
			{
				Guid = guid,
				Name = name
			};
		}

		/// <summary>
		/// Создает вкладку, для сохранения конфигурации которой не требуется создавать файл
		/// </summary>
		public static Perspective CreatePermanent(string name)
		{
			return new Perspective
			{
				Guid = Guid.Empty,
				Name = name
			};
		}

		/// <summary>
		/// Guid.Empty is the marker, so Create called with Guid.Empty also yields a permanent tab.
		/// </summary>
		public bool IsPermanent()
		{
			return Guid == Guid.Empty;
		}
	}
}
