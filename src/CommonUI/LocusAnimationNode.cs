/*
 * Pools and drives flying-object animations across four child layers. CreateObjectNode places an
 * icon from the pool on resourceAnimationNode, and CreateObjectLocusNode pairs it with a path node
 * that carries it along a Spine animation. Income-count and effect nodes go onto their own layers.
 * Every node created here is listed, and a per-frame timer registered in Awake sweeps the lists:
 * finished nodes are stopped, path nodes and their icons go back to the shared pool, and done
 * entries are dropped. Dispose unregisters the timer, empties the lists and clears the pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FairyGUI;

namespace CommonUI
{
	///<summary>
	///
	///URL: ui://qplaitbvnge3tah9
	///
	///</summary>
	public class LocusAnimationNode : GComponent, IObjectPool
	{
		/// <summary>
		/// Active nodes polled by LocusUpdate each frame; a node stays listed until the sweep
		/// removes it.
		/// </summary>
		private List<ObjectLocusNode> _objectLocusNodes;
		private List<IncomeCountNode> _incomeCountNodes;
		private List<EffectPoolNode> _effectPoolNodes;

		/// <summary>
		/// Counter for non-random paths; it only grows, and the animation name uses its value
		/// modulo 10.
		/// </summary>
		public int LocusIndex;

		/// <summary>
		/// Pool shared by every node kind created here, requested by package URL; it is built in
		/// Awake around this component's transform.
		/// </summary>
		private GObjectPool _pool;

		public Controller status;
		public GComponent locusAnimationNode;
		public GComponent resourceAnimationNode;
		public GComponent oreAnimationNode;
		public GComponent oreEffectNode;

		public const string URL = "ui://qplaitbvnge3tah9";

		public LocusAnimationNode()
		{
			
		}

		/// <summary>
		/// base.ConstructFromResource runs ConstructFromXML, so the layer fields are already bound
		/// when Awake runs.
		/// </summary>
		public override void ConstructFromResource()
		{
			base.ConstructFromResource();
			Awake();
		}

		/// <summary>
		/// Timer, lists and pool are torn down before the base dispose releases the children.
		/// </summary>
		public override void Dispose()
		{
			OnDestroy();
			base.Dispose();
		}

		private void Awake()
		{
			_pool = new GObjectPool(this.container.cachedTransform);
			_objectLocusNodes = new List<ObjectLocusNode>();
			_incomeCountNodes = new List<IncomeCountNode>();
			_effectPoolNodes = new List<EffectPoolNode>();
			// LocusUpdate then runs every frame until OnDestroy removes it.
			Timers.inst.AddUpdate(LocusUpdate);
		}

		private void OnDestroy()
		{
			Timers.inst.Remove(LocusUpdate);
			
			_objectLocusNodes.Clear();
			_incomeCountNodes.Clear();
			_effectPoolNodes.Clear();
			
			_pool.Clear();
		}


		/// <summary>
		/// Takes an icon node from the pool, points its loader at the config's FullUrl and places
		/// it on resourceAnimationNode. With pivotAsAnchor the centre pivot is also the anchor, so
		/// startPos is the icon's centre; otherwise startPos is its top-left corner.
		/// </summary>
		public ObjectNode CreateObjectNode(Vector2 startPos, ObjectConfig objectData, bool pivotAsAnchor, float scale = 1f)
		{
			ObjectNode objectNode = GetFromPool(ObjectNode.URL) as ObjectNode;
			objectNode.objectData = objectData;
			objectNode.iconNode.url = objectData.FullUrl;
            objectNode.iconNode.visible = true;
            this.resourceAnimationNode.AddChild(objectNode);
            if (pivotAsAnchor)
            {
	            objectNode.SetPivot(0.5f, 0.5f, true);
            }
            else
            {
	            objectNode.SetPivot(0f, 0f, false);
            }
            objectNode.xy = startPos;
            // scale applies uniformly to both axes.
            objectNode.scale = Vector2.one * scale;
			return objectNode;
		}

		/// <summary>
		/// Takes a path node from the pool, attaches objectNode to it and starts the path
		/// animation. The node is tracked so that LocusUpdate can release both the path node and
		/// the icon once it finishes, so the icon should come from CreateObjectNode.
		/// </summary>
		public ObjectLocusNode CreateObjectLocusNode(ObjectNode objectNode, Vector2 startPos, Vector2 endPos, bool random, string locusName = null)
		{
			ObjectLocusNode locusNode = GetFromPool(ObjectLocusNode.URL) as ObjectLocusNode;
			locusAnimationNode.AddChild(locusNode);
			
			locusNode.obj = objectNode;
			String animName;
			if (random)
			{
				// Random mode builds the name from IntConvert.toCCRandomIndex(9) plus one.
				animName = string.Format("locus{0}", IntConvert.toCCRandomIndex(9) + 1);
			}
			else
			{
				// Sequential mode cycles names: LocusIndex 9 becomes 10, giving "locus0", and the
				// next call gives "locus1".
				LocusIndex = LocusIndex + 1;
				animName = string.Format("locus{0}", LocusIndex % 10);
			}

			locusNode.Reload(startPos, endPos, animName, locusName);
			_objectLocusNodes.Add(locusNode);
			return locusNode;
		}
		
		/// <summary>
		/// Places an income node from the pool on oreAnimationNode at startPos and sets this
		/// component as its objectPool before Reload. The node is then tracked for the sweep.
		/// </summary>
		public IncomeCountNode CreateIncomeCountNode(ObjectKeyCount product, int index, Vector2 startPos, bool isAdd = true, float scale = 1f, int mantoId = 0)
		{
			IncomeCountNode income = GetFromPool(IncomeCountNode.URL) as IncomeCountNode;
			oreAnimationNode.AddChild(income);
			income.objectPool = this;
			income.position = startPos;
			income.isAdd = isAdd;
			income.Reload(product, index, scale, mantoId);
			_incomeCountNodes.Add(income);
			return income;
		}

		public EffectPoolNode CreateEffectPoolNode(Vector2 startPos, Vector2 size, float scale = 1f, bool changePivot = true)
		{
			EffectPoolNode effectNode = GetFromPool(EffectPoolNode.URL) as EffectPoolNode;
			oreEffectNode.AddChild(effectNode);
			effectNode.objectPool = this;
			// Shifts the effect down by half the given height: startPos (50,80) with size.y 40
			// ends at (50,100).
			effectNode.xy = startPos + new Vector2(0, size.y / 2f);
			effectNode.fileName = "eft_ui_206";
			// With changePivot the pivot moves to the centre and scale applies; otherwise the
			// pivot is top-left and the scale is reset to 1, whatever scale was passed.
			if (changePivot)
			{
				effectNode.SetPivot(0.5f, 0.5f);
				effectNode.SetScale(scale, scale);
			}
			else
			{
				effectNode.SetPivot(0f, 0f);
				effectNode.SetScale(1f, 1f);
			}
			effectNode.Reload("ui1");
			_effectPoolNodes.Add(effectNode);
			
			return effectNode;
		}
		
		/// <summary>
		/// Per-frame sweep. A finished path node hands its icon and itself back to the pool, and
		/// Stop then nulls obj, which is what the RemoveAll below keys on. Income and effect nodes
		/// are stopped when done and removed by isDone.
		/// </summary>
		private void LocusUpdate(object param=null)
		{
			foreach (ObjectLocusNode node in _objectLocusNodes)
			{
				if (node.isDone)
				{
					ObjectNode objectNode = node.obj;
					// Finishing gold resource icons also call PumpGoldResourceBar.
					if (objectNode.objectData.Type == "resource" && objectNode.objectData.Key == "resourceGold")
					{
						PumpGoldResourceBar();
					}
					
					resourceAnimationNode.RemoveChild(objectNode);
					ReturnToPool(objectNode);
					
					this.locusAnimationNode.RemoveChild(node);
					ReturnToPool(node);
					node.Stop();
					
				}
			}
			_objectLocusNodes.RemoveAll((ObjectLocusNode x) =>
			{
				return x.obj == null;
			});
			
			foreach (IncomeCountNode incomeCountNode in _incomeCountNodes)
			{
				if (incomeCountNode.isDone)
				{
					incomeCountNode.Stop();
				}
			}
			_incomeCountNodes.RemoveAll((IncomeCountNode x) =>
			{
				return x.isDone;
			});
			
			foreach (EffectPoolNode effectNode in _effectPoolNodes)
			{
				if (effectNode.isDone)
				{
					effectNode.Stop();
				}
			}
			_effectPoolNodes.RemoveAll((EffectPoolNode x) =>
			{
				return x.isDone;
			});
		}
		
		public void PumpGoldResourceBar() { }

		//IObjectPool实现
		public GObject GetFromPool(string url)
		{
			// Re-shows whatever the pool hands out; a null result is passed through unchanged.
			GObject o = _pool.GetObject(url);
			if (o != null)
			{
				o.visible = true;
			}
			return o;
		}

		public void ReturnToPool(GObject obj)
		{
			_pool.ReturnObject(obj);
		}
		
		public static new LocusAnimationNode CreateInstance()
		{
			return (LocusAnimationNode)UIPackage.CreateObject("CommonUI", "LocusAnimationNode");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			// The controller and layers are bound by index, so the package must keep this child
			// order: path layer, resource icons, income counts, effects.
			status = this.GetControllerAt(0);
			locusAnimationNode = (GComponent)this.GetChildAt(0);
			resourceAnimationNode = (GComponent)this.GetChildAt(1);
			oreAnimationNode = (GComponent)this.GetChildAt(2);
			oreEffectNode = (GComponent)this.GetChildAt(3);
		}
	}
}
