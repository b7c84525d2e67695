using System.Collections.Generic;
using System.IO;
using System.Text.Json;

/// <summary>
/// The tutorial guides: their configs (the data file config/guide.json), each guide's progress
/// (completeCount, triggerCount, complete, stepId) kept in the "guide" table under the guide's
/// id, and the guide that runs on the guide layer.
/// </summary>
public class GuideDataHandler : DataHandler<GuideDataHandler>
{
	private const string ConfigFile = "config/guide.json";

	private List<GuideConfig> _configs = new List<GuideConfig>();
	private List<GuideData> _guides = new List<GuideData>();

	public GuideData CurrentGuideData { get; set; }

	public bool IsGuiding { get; set; }

	/// <summary>
	/// The tags a guide text may hold and what replaces them ("&lt;USERNAME&gt;" takes the
	/// restaurant name instead).
	/// </summary>
	public Dictionary<string, object> IconDictionary { get; private set; } = new Dictionary<string, object>();

	protected override void OnInit()
	{
		_tableName = "guide";
		ReloadUserData();
		LoadGuideConfig();
		ReloadGuides();
	}

	public override void DropDB()
	{
		base.DropDB();
		ReloadGuides();
	}

	public override void ReloadData()
	{
		base.ReloadData();
		ReloadGuides();
	}

	private void LoadGuideConfig()
	{
		string json = File.ReadAllText(FileUtils.ResPath(ConfigFile));
		JsonSerializerOptions options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
		using (JsonDocument document = JsonDocument.Parse(json))
		{
			_configs = document.RootElement.GetProperty("guides").Deserialize<List<GuideConfig>>(options);
			IconDictionary = new Dictionary<string, object>();
			foreach (JsonProperty icon in document.RootElement.GetProperty("icons").EnumerateObject())
			{
				IconDictionary[icon.Name] = icon.Value.GetString();
			}
		}
	}

	/// <summary>
	/// Rebuilds every guide from its config and its saved progress; a running guide is dropped.
	/// </summary>
	private void ReloadGuides()
	{
		if (CurrentGuideData != null)
		{
			CurrentGuideData.Stop();
			CurrentGuideData = null;
			IsGuiding = false;
			Global.Instance.HiddenGuideLayerNode();
			Global.Instance.controlType = GlobalControlType.User;
		}
		_guides = new List<GuideData>();
		foreach (GuideConfig config in _configs)
		{
			Dictionary<string, object> progress = new Dictionary<string, object>
			{
				{ "completeCount", 0 },
				{ "triggerCount", 0 },
				{ "complete", false },
				{ "stepId", 0 }
			};
			Dictionary<string, object> saved = GetUserData(config.Id.ToString()) as Dictionary<string, object>;
			if (saved != null)
			{
				DictionaryConvert.addEntriesFromDictionary(progress, saved);
			}

			GuideData guide = new GuideData();
			guide.UpdateGuideConfig(config);
			guide.Init();
			guide.ReloadData(progress);
			if (!guide.Complete)
			{
				guide.CreateCondition();
			}
			_guides.Add(guide);
		}
	}

	/// <summary>
	/// Guides run only on the main screen, while no transition is taking it away.
	/// </summary>
	private bool IsOnMainScreen()
	{
		return Global.Instance.IsEduScene() && EducationUI.EducationNode.Instance != null && SingletonData<PopupManager>.Instance.GetWindow("TransitionNode") == null;
	}

	/// <summary>
	/// Runs each frame on the main screen: the running guide updates its current step; with none
	/// running and the user in control, the first incomplete guide whose conditions all pass starts.
	/// </summary>
	public void UpdateGuideStepStatus()
	{
		if (!IsOnMainScreen())
		{
			return;
		}
		if (IsGuiding)
		{
			if (CurrentGuideData != null)
			{
				CurrentGuideData.UpdateStatus();
			}
			return;
		}
		if (Global.Instance.DontTriggerGuide)
		{
			return;
		}
		foreach (GuideData guide in _guides)
		{
			if (!guide.Complete && guide.CheckGuideTrigger())
			{
				guide.ReloadData(new Dictionary<string, object> { { "triggerCount", guide.TriggerCount + 1 } });
				SaveGuide(guide);
				return;
			}
		}
	}

	/// <summary>
	/// Saves the step the guide has reached.
	/// </summary>
	public void StepCompleteGuideData(GuideData guideData, int stepId)
	{
		guideData.ReloadData(new Dictionary<string, object> { { "stepId", stepId } });
		SaveGuide(guideData);
	}

	/// <summary>
	/// The current guide is done: it is saved complete, the layer hides and the user has control
	/// again.
	/// </summary>
	public void EndGuideData()
	{
		GuideData guide = CurrentGuideData;
		CurrentGuideData = null;
		IsGuiding = false;
		if (guide != null)
		{
			CompleteGuide(guide);
		}
		Global.Instance.HiddenGuideLayerNode();
		Global.Instance.controlType = GlobalControlType.User;
	}

	public bool CheckAllGuideComplete()
	{
		return _guides.TrueForAll(guide => guide.Complete);
	}

	/// <summary>
	/// Marks every guide complete (the loading flow's skip-guide choice).
	/// </summary>
	public void TestCompleteAllGuide()
	{
		if (IsGuiding)
		{
			EndGuideData();
		}
		foreach (GuideData guide in _guides)
		{
			if (!guide.Complete)
			{
				CompleteGuide(guide);
			}
		}
	}

	private void CompleteGuide(GuideData guide)
	{
		guide.ReloadData(new Dictionary<string, object> { { "complete", true }, { "completeCount", guide.CompleteCount + 1 } });
		SaveGuide(guide);
		guide.Stop();
	}

	private void SaveGuide(GuideData guide)
	{
		_userData[guide.GuideConfig.Id.ToString()] = guide.Data;
		SaveUserData();
	}
}
