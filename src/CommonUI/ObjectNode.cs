/*
 * Pooled icon component whose loader shows an ObjectConfig's image; the LocusAnimationNode sweep
 * reads objectData to decide on the gold bar call.
 */
using UnityEngine;
using FairyGUI;

namespace CommonUI
{
	public class ObjectNode : GComponent
	{
		public GLoader iconNode;
		
		public ObjectConfig objectData { get; set; }
		
		public const string URL = "ui://qplaitbvnge3tahb";
		
		public ObjectNode()
		{
			
		}
		
		public override void ConstructFromResource()
		{
			base.ConstructFromResource();
			Awake();
		}
		
		public override void Dispose()
		{
			OnDestroy();
			base.Dispose();
		}
		
		private void Awake()
		{
			
		}
		
		private void OnDestroy()
		{
			
		}
		
		public static new ObjectNode CreateInstance()
		{
			return (ObjectNode)UIPackage.CreateObject("CommonUI", "ObjectNode");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			// The icon loader must stay the first child.
			iconNode = (GLoader)this.GetChildAt(0);
		}
	}
}
