/*
 * Tests of the small scripts in the scenes: the four animation kinds, the sliding card panel, the
 * tween opened on enable, the object kept across war unloads, the icon preview and the object
 * pool. Each test finds its component by path and steps time with Engine.Frame or the wait
 * command.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartsTests : GameTest
{
	[Fact]
	public void AnimationsSpinPulseBobAndSlide()
	{
		Transform spin = Get<Transform>("Animations1");
		Transform pulse = Get<Transform>("Animations2/uiObject");
		Transform bob = Get<Transform>("Animations3/uiObject");
		Transform slide = Get<Transform>("Animations4/uiObject");
		float turned = spin.localEulerAngles.z;
		float scale = pulse.localScale.x;
		float height = bob.localPosition.y;
		float slid = slide.localPosition.y;
		// One frame moves each animation by a single step: 5 degrees of spin, 0.035 of scale, 2
		// units of bob and 20 units of slide.
		Engine.Frame(Session.Step);
		Assert.Equal(turned + 5f, spin.localEulerAngles.z);
		Assert.Equal(scale + 0.035f, pulse.localScale.x, 4);
		Assert.Equal(height + 2f, bob.localPosition.y);
		Assert.Equal(slid + 20f, slide.localPosition.y);
		// After two seconds the pulse is back at scale 1 and the bob at the origin; a deactivated
		// slide object goes back to (540, 960) on the next frame.
		Do("wait 2");
		Assert.Equal(1f, pulse.localScale.x);
		Assert.Equal(new Vector3(0f, 0f, 0f), bob.localPosition);
		slide.gameObject.SetActive(false);
		Engine.Frame(Session.Step);
		Assert.Equal(new Vector3(540f, 960f, 0f), slide.localPosition);
	}

	[Fact]
	public void SlidePanelTogglesThePanelOnTheNextFrame()
	{
		Do("tap ToggleCardPanel slidePanel");
		Assert.True(Shown("ToggleCardPanel/panel"));
		Do("tap ToggleCardPanel slidePanel");
		Assert.False(Shown("ToggleCardPanel/panel"));
	}

	[Fact]
	public void ActivateOnEnableOpensItsTweenAfterTheFirstFrame()
	{
		// Resets the engine and loads scene 0 by itself, so the tween can be seen before any frame
		// runs: scale 0 at first, 1 after one frame.
		Engine.Reset();
		Scenes.Register();
		Application.LoadLevelAdditive(0);
		Transform tween = Get<Transform>("EasyTweenStart");
		Assert.Equal(0f, tween.localScale.x);
		Engine.Frame(Session.Step);
		Assert.Equal(1f, tween.localScale.x);
	}

	[Fact]
	public void DontDestroyKeepsItsObjectOnceWhenTheWarUnloads()
	{
		// Opening and closing the war twice must leave exactly one DontDestroy object, not one per
		// load, and no WarManager after a close.
		Do("tap MainManager OpenWar", "tap WarManager CloseWar");
		Assert.Single(Engine.Objects, o => o.name == "DontDestroy");
		Assert.DoesNotContain(Engine.Objects, o => o.name == "WarManager");
		Do("tap MainManager OpenWar");
		Assert.Single(Engine.Objects, o => o.name == "DontDestroy");
		Do("tap WarManager CloseWar");
		Assert.Single(Engine.Objects, o => o.name == "DontDestroy");
	}

	[Fact]
	public void IconPreviewMakesAnImageForEachSprite()
	{
		IconPreview preview = Get<IconPreview>("IconPreview");
		for (int i = 0; i < 3; i++)
		{
			Assert.Same(preview.icons[i], Get<Image>("IconPreview/icon" + i).sprite);
		}
		// Exactly three children, one image per sprite and nothing else under the preview.
		Assert.Equal(3, preview.transform.Cast<Transform>().Count());
	}

	[Fact]
	public void PoolHandsOutItsInactiveCopiesThenNull()
	{
		Pool pool = Get<Pool>("Pool");
		// Three GetObject calls hand out three different copies, each activated; a fourth call
		// gets null, and a copy set inactive again is handed out once more.
		GameObject[] handed = { pool.GetObject(), pool.GetObject(), pool.GetObject() };
		Assert.All(handed, o => Assert.True(o.activeSelf));
		Assert.Equal(3, handed.Distinct().Count());
		Assert.Null(pool.GetObject());
		handed[1].SetActive(false);
		Assert.Same(handed[1], pool.GetObject());
	}
}
