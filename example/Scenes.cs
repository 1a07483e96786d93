using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes that the scripts load, built in code with the values their inspectors would hold.
/// Every texture, clip and material field left empty gets a blank placeholder named after it.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.Register("MainMenu", () =>
		{
			var menu = Add<MenuScript>("MenuScript");
			Add<FXSound>("FXSound");
			Add<Music>("Music");
			menu.BE = Add<StorePlugin>("Store").gameObject;
			menu.CB = Add<AdsPlugin>("Ads").gameObject;
			menu.GC = Add<LeaderboardPlugin>("Leaderboard").gameObject;
		});
		Engine.Register("Car Garage", () =>
		{
			var garage = Add<CarGarage>("CarGarage");
			Add<FXSound>("FXSound");
			garage.CARRender = Add<Renderer>("Car");
			garage.carObject = garage.CARRender.gameObject;
			garage.GOList = Enumerable.Range(1, 6).Select(i => new Material { name = "Car" + i }).ToArray();
			garage.purchaseReceiver = Add<StorePlugin>("Store").gameObject;
		});
		Engine.Register("Tracks", () =>
		{
			Add<TrackSelectMenu>("TrackSelectMenu");
			Add<FXSound>("FXSound");
		});
		Engine.Register("Loading", () =>
		{
			Add<Loading>("Loading");
			Add<Music>("Music");
		});
		Engine.Register("Settings", () => Add<Music>("Music"));
		foreach (var track in new[] { "CarScene", "desrt", "Map3" })
			Engine.Register(track, Race);
	}

	/// <summary>One layout for every track: the cars, the finish line, CheckPoint and 110 checkpoints.</summary>
	static void Race()
	{
		var player = Car<MyCar>("Player Car");
		Car<AI_Script>("EnemyCar");
		Car<AI_Script1>("EnemyCarr");
		Car<AI_Script2>("EnemyCar2");
		Car<AI_Script3>("EnemyCar3");
		Add<FinishLineScript>("FinishLine").admobHost = Add<AdsPlugin>("Ads").gameObject;
		Add<CheckPoint>("CheckPoint");
		Add<StartScript>("StartScript");
		Add<Music>("Music");
		player.checkPointArray = Enumerable.Range(1, 110).Select(i => Add<checkPoints>(i.ToString()).transform).ToArray();
	}

	/// <summary>A car named and tagged name, with a collider.</summary>
	static T Car<T>(string name) where T : Component
	{
		var script = Add<T>(name);
		script.gameObject.tag = name;
		script.gameObject.AddComponent<Collider>();
		return script;
	}

	static T Add<T>(string name) where T : Component
	{
		var script = new GameObject(name).AddComponent<T>();
		foreach (var field in typeof(T).GetFields())
		{
			if (field.GetValue(script) != null)
				continue;
			if (typeof(Texture).IsAssignableFrom(field.FieldType))
				field.SetValue(script, new Texture2D(200, 100) { name = field.Name });
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
			else if (field.FieldType == typeof(Material))
				field.SetValue(script, new Material { name = field.Name });
		}
		return script;
	}
}
