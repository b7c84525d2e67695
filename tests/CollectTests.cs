/*
 * Drives the collect effects on the booted game through the shared GameFixture and checks their
 * results. Flying icons and income counts are sampled as frames pass. Their nodes are then taken
 * back out of the LocusAnimationNode pool to prove they were returned, and pushed back in so later
 * tests find the pool as it was. Other tests cover screenshots, version comparison, weighted
 * picks, font sizing, the stored language and the IP lookup, and each restores any global it
 * changes.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CommonUI;
using FairyGUI;
using UnityEngine;
using Xunit;

[Collection("game")]
public class CollectTests
{
	private readonly GameFixture _game;

	public CollectTests(GameFixture game)
	{
		_game = game;
	}

	/// <summary>
	/// Positions are floats sampled at frame steps, so a gap under one unit counts as equal; a
	/// failure message shows both vectors.
	/// </summary>
	private static void Near(Vector2 expected, Vector2 actual)
	{
		Assert.True(Vector2.Distance(expected, actual) < 1f, "expected " + expected + ", got " + actual);
	}

	[Fact]
	public void CollectedIconFliesAlongThePathAndItsNodesGoBackToThePool()
	{
		LocusAnimationNode locus = (LocusAnimationNode)GRoot.inst.GetChild("LocusAnimationNode");
		ObjectConfig gold = ConfigHandler<ObjectDataHandler>.Instance.GetObjectConfig("resourceGold");
		Vector2 start = new Vector2(200, 1500), end = new Vector2(800, 300);
		ObjectLocusNode path = Global.Instance.SetLocusAnimation(start, end, gold, true, false);
		ObjectNode icon = path.obj;
		Assert.Equal(gold.FullUrl, icon.iconNode.url);
		List<Vector2> trail = new List<Vector2>();
		// Takes one sample per 1/60 s frame until 0.02 s before the path's delay ends, so the last
		// sample lands at the end point before the icon is released.
		for (float t = 0; t < path.delay - 0.02f; t += 1f / 60)
		{
			_game.Run("wait 0.0167");
			trail.Add(icon.xy);
		}
		Near(start, trail[0]);
		Near(end, trail[trail.Count - 1]);
		Vector2 middle = trail[trail.Count / 2];
		// Start (200,1500) and end (800,300) are about 1342 units apart. A middle sample between
		// 250 and 1100 shows the icon was moving, not still at the start or already at the end.
		Assert.InRange(Vector2.Distance(start, middle), 250f, 1100f);
		// After the delay the path drops its icon and both nodes are detached. Each pool lookup
		// must return the very same instance, and returning them afterwards leaves the pool as
		// this test found it.
		_game.Run("wait 0.1");
		Assert.Null(path.obj);
		Assert.Null(icon.parent);
		Assert.Same(icon, locus.GetFromPool(ObjectNode.URL));
		Assert.Same(path, locus.GetFromPool(ObjectLocusNode.URL));
		locus.ReturnToPool(icon);
		locus.ReturnToPool(path);
	}

	[Fact]
	public void IncomeCountsAndEffectAreDoneAfterTheirAnimationsAndPooled()
	{
		LocusAnimationNode locus = (LocusAnimationNode)GRoot.inst.GetChild("LocusAnimationNode");
		List<ObjectKeyCount> products = new List<ObjectKeyCount>
		{
			new ObjectKeyCount { Key = "resourceGold", Count = 12345 },
			new ObjectKeyCount { Key = "resourceGem", Count = 5 },
		};
		Global.Instance.CollectObjectsAnimation(products, new Vector2(500, 900), new Vector2(100, 80));
		// Each product gets its own count node, but the whole collect makes only one effect node.
		Assert.Equal(2, locus.oreAnimationNode.numChildren);
		Assert.Equal(1, locus.oreEffectNode.numChildren);
		IncomeCountNode first = (IncomeCountNode)locus.oreAnimationNode.GetChildAt(0);
		EffectPoolNode effect = (EffectPoolNode)locus.oreEffectNode.GetChildAt(0);
		// 12345 is shown in thousands with two decimals kept, so 12.345 becomes "+12.34K".
		Assert.Equal("+12.34K", first.countLabel.text);
		// The waits bracket each node's lifetime. The counts are still up at 0.5 s and the effect
		// is gone by 0.8 s. One count leaves between 0.8 s and 1.1 s, the other by 1.4 s.
		_game.Run("wait 0.5");
		Assert.Equal(2, locus.oreAnimationNode.numChildren);
		_game.Run("wait 0.3");
		Assert.Equal(0, locus.oreEffectNode.numChildren);
		_game.Run("wait 0.3");
		Assert.Equal(1, locus.oreAnimationNode.numChildren);
		_game.Run("wait 0.3");
		Assert.Equal(0, locus.oreAnimationNode.numChildren);
		Assert.Same(first, locus.GetFromPool(IncomeCountNode.URL));
		Assert.Same(effect, locus.GetFromPool(EffectPoolNode.URL));
		locus.ReturnToPool(first);
		locus.ReturnToPool(effect);
	}

	[Fact]
	public void RemovingTheCollectAnimationHidesItsLayersUntilTheNextCollect()
	{
		// Removal marks the locus node with status remove and drops its layers. The tree text is
		// cut from the locus node onward so nothing earlier on screen can match.
		Global.Instance.RemoveGetItemAni();
		string tree = _game.Tree();
		string locus = tree.Substring(tree.IndexOf("LocusAnimationNode [LocusAnimationNode]"));
		Assert.Contains("{status=remove}", locus);
		// This one substring covers the locusAnimationNode, resourceAnimationNode and
		// oreAnimationNode layers at once.
		Assert.DoesNotContain("AnimationNode [GComponent]", locus);
		Assert.DoesNotContain("oreEffectNode", locus);

		// An empty product list is enough to rebuild all four layers.
		Global.Instance.CollectObjectsAnimation(new List<ObjectKeyCount>(), new Vector2(500, 900), new Vector2(100, 80));
		tree = _game.Tree();
		locus = tree.Substring(tree.IndexOf("LocusAnimationNode [LocusAnimationNode]"));
		foreach (string layer in new[] { "locusAnimationNode", "resourceAnimationNode", "oreAnimationNode", "oreEffectNode" })
		{
			Assert.Contains(layer + " [GComponent]", locus);
		}
	}

	[Fact]
	public void ScreenshotReachesItsCallbackWithATextureOfTheObjectsSize()
	{
		GObject node = GRoot.inst.GetChild("LocusAnimationNode");
		Texture2D shot = null;
		ShareScreenshotsTextHelper.Screenshots(node, texture => shot = texture);
		// The texture arrives through a callback after a frame, so it is checked only after the
		// wait; by then the helper component must also be gone from Global's object.
		_game.Run("wait 0.1");
		Assert.NotNull(shot);
		Assert.Equal((int)node.width, shot.width);
		Assert.Equal((int)node.height, shot.height);
		Assert.Null(Global.Instance.gameObject.GetComponent<ShareScreenshotsBehaviour>());
	}

	[Fact]
	public void VersionCompareCountsMissingPartsAsZero()
	{
		// compareAppVersionMore is true only when the second version is newer. Parts compare as
		// numbers, so 1.10 beats 1.9. A missing part counts as 0, so 1.2 and 1.2.0 tie.
		Assert.True(Common.compareAppVersionMore("1.2", "1.2.0.1"));
		Assert.False(Common.compareAppVersionMore("1.2", "1.2.0"));
		Assert.False(Common.compareAppVersionMore("1.2.1", "1.2"));
		Assert.True(Common.compareAppVersionMore("1.9", "1.10"));
	}

	[Fact]
	public void WeightedPickNeverTakesAZeroWeightAtEitherEdge()
	{
		// The pick is random, so fifty rounds make it likely that a zero weight at the first or
		// last key would turn up if it could be chosen.
		for (int i = 0; i < 50; i++)
		{
			Assert.Equal(2, Common.CountWeight(new Dictionary<int, int> { { 1, 0 }, { 2, 3 } }));
			Assert.Equal(1, Common.CountWeight(new Dictionary<int, int> { { 1, 3 }, { 2, 0 } }));
			// Weights may be a long or text; the string "0" counts as zero just like the int 0.
			Assert.Equal("b", Common.CountWeight(new Dictionary<string, object> { { "a", 0 }, { "b", 1L }, { "c", "0" } }));
		}
		// With nothing to pick from, the result is the default 0.
		Assert.Equal(0, Common.CountWeight(new Dictionary<int, int>()));
	}

	[Fact]
	public void FontSizeShrinksPastTheLengthLimit()
	{
		// Ten characters give size 36; fifteen characters, five past the limit, give 24.
		Assert.Equal(36, Common.FontSizeCompute("abcdefghij", 30, 10));
		Assert.Equal(24, Common.FontSizeCompute("abcdefghijklmno", 30, 10));
	}

	[Fact]
	public void AChangedSystemLanguageReplacesTheAppLanguage()
	{
		string app = Common.StringFromUserDefaults(Common.AppLanguage);
		string system = Common.StringFromUserDefaults(Common.SysLanguage);
		try
		{
			// Just after the system language changes, the first request for zh_CN ends as "en",
			// and "en" is also stored as the app language. Only a second request sticks.
			Common.SetSystemLanguage("zh_CN");
			Common.SetCurrentLanguage("zh_CN");
			Assert.Equal("en", Common.GetCurrentLanguage());
			Assert.Equal("en", Common.StringFromUserDefaults(Common.AppLanguage));
			Common.SetCurrentLanguage("zh_CN");
			Assert.Equal("zh_CN", Common.GetCurrentLanguage());
		}
		finally
		{
			// Both stored languages were read before the try and are written back here, since
			// every test shares the one game.
			Common.SetSystemLanguage(system);
			Common.SetCurrentLanguage(app);
		}
	}

	[Fact]
	public void IpInfoIsFetchedFromTheConfiguredAddressAndParsed()
	{
		// Binding port 0 lets the OS pick a free port, which is then released so the HttpListener
		// can claim it.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		string url = CommonConfig.GetIPInfoURL;
		using HttpListener server = new HttpListener();
		server.Prefixes.Add("http://127.0.0.1:" + port + "/");
		server.Start();
		// Answers exactly one request with a fixed JSON body, running on the thread pool rather
		// than in the test's own flow.
		server.GetContextAsync().ContinueWith(task =>
		{
			byte[] body = Encoding.UTF8.GetBytes("{\"country\":\"NZ\"}");
			task.Result.Response.OutputStream.Write(body, 0, body.Length);
			task.Result.Response.Close();
		}, TaskScheduler.Default);
		try
		{
			// The configured address is pointed at the local server and restored in finally.
			CommonConfig.GetIPInfoURL = "http://127.0.0.1:" + port + "/ipinfo";
			Global.Instance.GetIpInfo();
			List<string> log = new List<string>();
			// Polls up to 100 rounds until the parsed response is logged. The sleep lets real time
			// pass for the network round trip between game frames.
			for (int i = 0; i < 100 && !log.Exists(line => line.Contains("jsonString")); i++)
			{
				Thread.Sleep(20);
				log.AddRange(_game.Run("wait 0.1"));
			}
			Assert.Contains(log, line => line.EndsWith("jsonString {\"country\":\"NZ\"}"));
			Assert.DoesNotContain(log, line => line.Contains("Exception"));
		}
		finally
		{
			CommonConfig.GetIPInfoURL = url;
		}
	}
}
