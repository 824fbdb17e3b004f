using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EffectsTests
{
	// Loads a scene that the given builder makes, as the host's Scenes does.
	static void Load(Action build)
	{
		Player.Reset();
		Player.Builder = name => build();
		Player.Load("effects");
	}

	static GameObject Make<T>(string name) where T : Component
	{
		var g = new GameObject(name);
		g.AddComponent<T>();
		return g;
	}

	// The lowest and highest values seen over the seconds, and how often the movement turned.
	static (float low, float high, int turns) Swing(Func<float> value, float seconds)
	{
		float low = value(), high = low, last = low, direction = 0;
		int turns = 0;
		for (int frame = 0; frame < seconds * 60; frame++)
		{
			Player.Frame();
			float now = value(), d = Math.Sign(now - last);
			if (d != 0 && direction != 0 && d != direction) turns++;
			if (d != 0) direction = d;
			low = Math.Min(low, now);
			high = Math.Max(high, now);
			last = now;
		}
		return (low, high, turns);
	}

	[Fact]
	public void Background_music_survives_a_level_load_and_the_next_scenes_copy_is_destroyed()
	{
		var music = new List<BgSoundController>();
		Load(() => music.Add(Make<BgSoundController>("music").GetComponent<BgSoundController>()));
		Player.Load("next");
		Player.Frame();
		Assert.True(music[0] != null);
		Assert.True(music[1] == null);
		Assert.Equal(music[0], BgSoundController.Instance);
	}

	[Fact]
	public void Arrow_scale_and_button_rotation_swing_between_their_ends_and_the_sprite_blinks()
	{
		Load(() =>
		{
			Make<ArrowEffect>("arrow");
			Make<ButtonEffect>("button");
			Make<tk2dSprite>("star").AddComponent<BlinkEffect>();
		});
		var arrow = Swing(() => Play.Find("arrow").transform.localScale.x, 1);
		Assert.Equal(0.98f, arrow.low, 3);
		Assert.Equal(1, arrow.high, 3);
		Assert.True(arrow.turns >= 2);
		var button = Swing(() => Play.Find("button").transform.eulerAngles.z, 1);
		Assert.Equal(-5, button.low, 1);
		Assert.Equal(5, button.high, 1);
		Assert.True(button.turns >= 2);
		var blink = Swing(() => Play.Get<tk2dSprite>("star").color.a, 2);
		Assert.Equal((0f, 1f), (blink.low, blink.high));
		Assert.True(blink.turns >= 1);
	}

	[Fact]
	public void Scrolling_background_moves_and_wraps_its_offset_plays_the_particles_and_restores_the_offset_when_disabled()
	{
		Load(() =>
		{
			var bg = new GameObject("bg");
			bg.AddComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0.25f, 0));
			bg.AddComponent<bgScrollling>().speed = 0.5f;
			Make<ParticleSystem>("collision").AddComponent<Renderer>();
			Make<ParticleSystem>("partical1").AddComponent<Renderer>();
		});
		var material = Play.Get<Renderer>("bg").sharedMaterial;
		var offset = Swing(() => material.GetTextureOffset("_MainTex").x, 3);
		Assert.True(offset.low >= 0 && offset.high < 1 && offset.high > 0.9f);
		Assert.True(offset.turns >= 1);
		foreach (var name in new[] { "collision", "partical1" })
		{
			Assert.True(Play.Get<ParticleSystem>(name).isPlaying);
			Assert.Equal(50, Play.Get<Renderer>(name).sortingOrder);
		}
		Play.Get<bgScrollling>("bg").enabled = false;
		Assert.Equal(0.25f, material.GetTextureOffset("_MainTex").x);
	}

	[Fact]
	public void Cheer_plays_the_next_greeting_task_and_particles_wrapping_after_10()
	{
		Load(() =>
		{
			for (int n = 1; n <= 10; n++)
			{
				Make<AudioSource>("greet" + n);
				Make<AudioSource>("task" + n);
				Make<ParticleSystem>("pr" + n);
			}
			Make<sounding>("cheer");
		});
		var cheer = Play.Get<sounding>("cheer");
		GameManager.Instance.snd = 9;
		cheer.all_sound();
		Assert.True(Play.Get<AudioSource>("greet10").isPlaying && Play.Get<AudioSource>("task10").isPlaying && Play.Get<ParticleSystem>("pr10").isPlaying);
		cheer.all_sound();
		Assert.Equal(1, GameManager.Instance.snd);
		Assert.True(Play.Get<AudioSource>("greet1").isPlaying && Play.Get<AudioSource>("task1").isPlaying && Play.Get<ParticleSystem>("pr1").isPlaying);
	}
}
