/*
 * Edits the relations of one selected unit by turning UI commands into relation messages that are
 * passed to WriteData. Loading is triggered by a message on the loading token: it refills the unit and
 * grade lists and clears the selection, and SelectedUnitChanged then supplies UnitData. Every edit
 * command does nothing until both UnitData and AllUnitData are set. Add and change commands open a
 * RelationWindow over this view model, turn the units picked there into Relation entries, and send
 * them with a type code and the matching two-way flag; delete and save commands send the currently
 * selected Relation instead.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using HTBackWorker.Args;
using HTBackWorker.Windows;
using TallaLix;
using TallaLix.Args;

namespace HTBackWorker
{
	/// <summary>
	/// 关系界面数据模型。
	/// 1 父/子/子(隐)/兄弟 关系的增、删 
	/// 2 父/婚姻 关系的修改
	/// 3 父/子/子(隐)/兄弟/配偶/恋人/师傅/徒弟/所有 关系的查询
	/// </summary>
	public class RelationViewModel : ViewModel
	{
		#region Property

		/// <summary>
		/// 所有的组织数据。
		/// </summary>
		private UnitData _UnitData;
		/// <summary>
		/// Set only by a selection-changed message and reset to null on every load. Every add,
		/// change, delete, save and all-brother command checks it first, and its UUID is the owner
		/// id in every outgoing relation message.
		/// </summary>
		public UnitData UnitData
		{
			get { return _UnitData; }
			set { Set(ref _UnitData, value); }
		}

		/// <summary>
		/// 父-子。
		/// </summary>
		private Relation _Parent;
		/// <summary>
		/// The currently selected parent link. ChangedData opens the picker for it only when it is
		/// non-null, and DelData also requires a non-empty UUID before sending a delete.
		/// </summary>
		public Relation Parent
		{
			get { return _Parent; }
			set { Set(ref _Parent, value); }
		}
		/// <summary>
		/// 记录变化 。
		/// </summary>
		private bool _IsParentTwoWay = true;
		/// <summary>
		/// Each two-way flag starts true and travels in the message beside its relation kind. The
		/// add, change and delete paths for a kind all read the same flag, so one toggle controls
		/// every operation on that kind.
		/// </summary>
		public bool IsParentTwoWay
		{
			get { return _IsParentTwoWay; }
			set { Set(ref _IsParentTwoWay, value); }
		}
		
		/// <summary>
		/// 子-父。
		/// </summary>
		private Relation _Children;
		public Relation Children
		{
			get { return _Children; }
			set { Set(ref _Children, value); }
		}
		/// <summary>
		/// 记录变化 。
		/// </summary>
		private bool _IsChildrenTwoWay = true;
		public bool IsChildrenTwoWay
		{
			get { return _IsChildrenTwoWay; }
			set { Set(ref _IsChildrenTwoWay, value); }
		}

		/// <summary>
		/// 子-父（隐）。
		/// </summary>
		private Relation _ChildrenPrivate;
		public Relation ChildrenPrivate
		{
			get { return _ChildrenPrivate; }
			set { Set(ref _ChildrenPrivate, value); }
		}
		/// <summary>
		/// 记录变化 。
		/// </summary>
		private bool _IsChildrenPrivateTwoWay = true;
		public bool IsChildrenPrivateTwoWay
		{
			get { return _IsChildrenPrivateTwoWay; }
			set { Set(ref _IsChildrenPrivateTwoWay, value); }
		}

		/// <summary>
		/// 兄弟-兄弟。
		/// </summary>
		private Relation _Brother;
		public Relation Brother
		{
			get { return _Brother; }
			set { Set(ref _Brother, value); }
		}
		/// <summary>
		/// 记录变化 。
		/// </summary>
		private bool _IsBrotherTwoWay = true;
		public bool IsBrotherTwoWay
		{
			get { return _IsBrotherTwoWay; }
			set { Set(ref _IsBrotherTwoWay, value); }
		}

		/// <summary>
		/// 父-子（回指）。
		/// </summary>
		private Relation _ParentBack;
		public Relation ParentBack
		{
			get { return _ParentBack; }
			set { Set(ref _ParentBack, value); }
		}
		/// <summary>
		/// 记录变化 。
		/// </summary>
		private bool _IsParentBackTwoWay = true;
		public bool IsParentBackTwoWay
		{
			get { return _IsParentBackTwoWay; }
			set { Set(ref _IsParentBackTwoWay, value); }
		}

		/// <summary>
		/// 子-父（回指）。
		/// </summary>
		private Relation _ChildrenBack;
		public Relation ChildrenBack
		{
			get { return _ChildrenBack; }
			set { Set(ref _ChildrenBack, value); }
		}
		/// <summary>
		/// 记录变化 。
		/// </summary>
		private bool _IsChildrenBackTwoWay = true;
		public bool IsChildrenBackTwoWay
		{
			get { return _IsChildrenBackTwoWay; }
			set { Set(ref _IsChildrenBackTwoWay, value); }
		}

		/// <summary>
		/// 兄弟-兄弟（回指）。
		/// </summary>
		private Relation _BrotherBack;
		public Relation BrotherBack
		{
			get { return _BrotherBack; }
			set { Set(ref _BrotherBack, value); }
		}
		/// <summary>
		/// 记录变化 。
		/// </summary>
		private bool _IsBrotherBackTwoWay = true;
		public bool IsBrotherBackTwoWay
		{
			get { return _IsBrotherBackTwoWay; }
			set { Set(ref _IsBrotherBackTwoWay, value); }
		}

		/// <summary>
		/// 配偶-婚姻。
		/// </summary>
		private Relation _Married;
		/// <summary>
		/// Used by both ChangedData and DelData. As with Parent, a delete is only sent when its
		/// UUID is non-empty, while a change only needs the object to be non-null.
		/// </summary>
		public Relation Married
		{
			get { return _Married; }
			set { Set(ref _Married, value); }
		}
		/// <summary>
		/// 记录变化 。
		/// </summary>
		private bool _IsMarriedTwoWay = true;
		public bool IsMarriedTwoWay
		{
			get { return _IsMarriedTwoWay; }
			set { Set(ref _IsMarriedTwoWay, value); }
		}

		/// <summary>
		/// 恋人-恋人。
		/// </summary>
		private Relation _Lover;
		public Relation Lover
		{
			get { return _Lover; }
			set { Set(ref _Lover, value); }
		}
		/// <summary>
		/// 记录变化 。
		/// </summary>
		private bool _IsLoverTwoWay = true;
		public bool IsLoverTwoWay
		{
			get { return _IsLoverTwoWay; }
			set { Set(ref _IsLoverTwoWay, value); }
		}

		/// <summary>
		/// 师傅-徒弟。
		/// </summary>
		private Relation _Master;
		public Relation Master
		{
			get { return _Master; }
			set { Set(ref _Master, value); }
		}
		/// <summary>
		/// 记录变化 。
		/// </summary>
		private bool _IsMasterTwoWay = true;
		public bool IsMasterTwoWay
		{
			get { return _IsMasterTwoWay; }
			set { Set(ref _IsMasterTwoWay, value); }
		}

		/// <summary>
		/// 徒弟-师傅。
		/// </summary>
		private Relation _Student;
		public Relation Student
		{
			get { return _Student; }
			set { Set(ref _Student, value); }
		}
		/// <summary>
		/// 记录变化 。
		/// </summary>
		private bool _IsStudentTwoWay = true;
		public bool IsStudentTwoWay
		{
			get { return _IsStudentTwoWay; }
			set { Set(ref _IsStudentTwoWay, value); }
		}

		/// <summary>
		/// 所有-所有。
		/// </summary>
		private Relation _Relation;
		/// <summary>
		/// Has no two-way flag of its own: the add, delete and save messages for this kind always
		/// send true.
		/// </summary>
		public Relation Relation
		{
			get { return _Relation; }
			set { Set(ref _Relation, value); }
		}

		/// <summary>
		/// 选中的等级。
		/// </summary>
		private Grade _Grade;
		public Grade Grade
		{
			get { return _Grade; }
			set { Set(ref _Grade, value); }
		}

		/// <summary>
		/// 所有组织ObservableCollection。
		/// </summary>
		private ObservableCollection<Unit> _AllUnitData;
		/// <summary>
		/// Replaced as a whole collection, never edited in place, by Loading and Search. The
		/// commands in this class read it only as a guard that must be non-null.
		/// </summary>
		public ObservableCollection<Unit> AllUnitData
		{
			get { return _AllUnitData; }
			set { Set(ref _AllUnitData, value); }
		}

		/// <summary>
		/// 所有等级。
		/// </summary>
		private ObservableCollection<Grade> _AllGradeLevel;
		/// <summary>
		/// Rebuilt on every load, with a catch-all entry always placed first.
		/// </summary>
		public ObservableCollection<Grade> AllGradeLevel
		{
			get { return _AllGradeLevel; }
			set { Set(ref _AllGradeLevel, value); }
		}
		#endregion Property

		#region Command
		/// <summary>
		/// 新增数据。
		/// </summary>
		public RelayCommand<CommandParameter> AddDataCommand { get; set; }

		/// <summary>
		/// 编辑数据。
		/// </summary>
		public RelayCommand<CommandParameter> ChangedDataCommand { get; set; }

		/// <summary>
		/// 删除数据。
		/// </summary>
		public RelayCommand<CommandParameter> DelDataCommand { get; set; }

		/// <summary>
		/// 保存数据。
		/// </summary>
		public RelayCommand<CommandParameter> SaveDataCommand { get; set; }

		/// <summary>
		/// 选定root 节点。
		/// </summary>
		public RelayCommand<object> SelectedRootUnitCommand { get; set; }

		/// <summary>
		/// 搜索等级。
		/// </summary>
		public RelayCommand<string> SearchCommand { get; set; }

		/// <summary>
		/// 查询所有兄弟数据。
		/// </summary>
		public RelayCommand AllBrotherCommand { get; set; }
		#endregion Command
		

		#region Method
		/// <summary>
		/// 加载数据。
		/// </summary>
		/// <param name="data"></param>
		private void Loading(MsgData data)
		{
			try
			{
				// The increment here is paired with the decrement in finally, so the busy state is
				// released even when loading throws.
				SendBusyState(1);
				if (data != null)
				{
					// Clears the previous selection so that no command acts on a unit from before
					// the reload until a new selection message arrives.
					UnitData = null;

					AllUnitData = Global.GetAllUnit();
					AllGradeLevel = Global.GetAllGradeLevel(true);	// 初始化等级。
				}
			}
			catch (Exception ex)
			{
				Send(ex);
			}
			finally
			{
				SendBusyState(-1);
			}
		}

		/// <summary>
		/// RightView 选中组织改变。
		/// </summary>
		/// <param name="data"></param>
		private void SelectedUnitChanged(MsgData data)
		{
			try
			{
				SendBusyState(1);

				if (data != null)
				{
					// A null message is ignored and leaves the current selection unchanged;
					// otherwise the unit carried in the message replaces it outright.
					UnitData = data.GameDataArgs.UnitData;
				}
			}
			catch (Exception ex)
			{
				Send(ex);
			}
			finally
			{
				SendBusyState(-1);
			}
		}

		/// <summary>
		/// 新增数据。
		/// </summary>
		/// <param name="param">新增数据类型。</param>
		private void AddData(CommandParameter param)
		{
			try
			{
				// Without a selected unit or a loaded unit list, the command does nothing and
				// opens no dialog.
				if (UnitData != null && AllUnitData != null)
				{
					RelationWindow ins = new RelationWindow(this);
					// The dialog gets this view model. Only a result that is an IList leads to a
					// write, so any other result adds nothing.
					var re = ins.ShowDialog(DialogService._window);

					if (re is IList rels)
					{
						// Each branch maps one parameter to its own type code and two-way flag. A
						// parameter that matches no branch sends nothing, even after the dialog
						// has been shown.
						if (param == CommandParameter.AddChildren)	// 父-子：左孩子右父亲。
						{
							// IListToRelations gives every picked unit the same value, 300, as the
							// relation's second argument, so all new links from one pick start
							// equal.
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_ADD_CHILDREN, DataType.Relation), new RelationArgs(UnitData.UUID, IListToRelations(rels, 300), IsChildrenTwoWay)));
						}
						if (param == CommandParameter.AddChildrenPrivate)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_ADD_PRIVATECHILDREN, DataType.Relation), new RelationArgs(UnitData.UUID, IListToRelations(rels, 300), IsChildrenPrivateTwoWay)));
						}
						if (param == CommandParameter.AddBrother)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_ADD_BROTHER, DataType.Relation), new RelationArgs(UnitData.UUID, IListToRelations(rels, 300), IsBrotherTwoWay)));
						}
						if (param == CommandParameter.AddParentBack)	// 左孩子右父亲。
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_ADD_PARENTBACK, DataType.Relation), new RelationArgs(UnitData.UUID, IListToRelations(rels, 300), IsParentBackTwoWay)));
						}
						if (param == CommandParameter.AddChildrenBack)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_ADD_CHILDRENBACK, DataType.Relation), new RelationArgs(UnitData.UUID, IListToRelations(rels, 300), IsChildrenBackTwoWay)));
						}
						if (param == CommandParameter.AddBrotherBack)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_ADD_BROTHERBACK, DataType.Relation), new RelationArgs(UnitData.UUID, IListToRelations(rels, 300), IsBrotherBackTwoWay)));
						}
						if (param == CommandParameter.AddLover)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_ADD_LOVER, DataType.Relation), new RelationArgs(UnitData.UUID, IListToRelations(rels, 300), IsLoverTwoWay)));
						}
						if (param == CommandParameter.AddMaster)	// 右师傅左徒弟。
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_ADD_MASTER, DataType.Relation), new RelationArgs(UnitData.UUID, IListToRelations(rels, 300), IsMasterTwoWay)));
						}
						if (param == CommandParameter.AddStudent)	// 左师傅右徒弟。
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_ADD_STUDENT, DataType.Relation), new RelationArgs(UnitData.UUID, IListToRelations(rels, 300), IsStudentTwoWay)));
						}
						if (param == CommandParameter.AddRelation)
						{
							// The general relation kind is always sent as two-way, whatever the
							// other flags say.
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_ADD_RELATION, DataType.Relation), new RelationArgs(UnitData.UUID, IListToRelations(rels, 300), true)));
						}
					}
				}
			}
			catch (Exception ex)
			{
				Send(ex);
			}
		}

		/// <summary>
		/// 修改数据。
		/// </summary>
		/// <param name="param"></param>
		private void ChangedData(CommandParameter param)
		{
			try
			{
				if (UnitData != null && AllUnitData != null)
				{
					RelationWindow ins = new RelationWindow(this);
					if (param == CommandParameter.ChangedParent)
					{
						if (Parent != null)
						{
							// The picker is shown only when a parent is selected. The message
							// carries both the existing Parent relation and the replacement list,
							// so the receiver knows which link to swap.
							var re = ins.ShowDialog(DialogService._window);

							if (re is IList rels)
							{
								WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_REPLACE_PARENT, DataType.Relation), new RelationArgs(UnitData.UUID, Parent, IListToRelations(rels, 300), IsParentTwoWay)));
							}
						}
					}
					if (param == CommandParameter.ChangedMarried)
					{
						if (Married != null)
						{
							// Same pattern as the parent change, but keyed on the selected Married
							// relation and its own flag.
							var re = ins.ShowDialog(DialogService._window);

							if (re is IList rels)
							{
								WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_REPLACE_MARRIED, DataType.Relation), new RelationArgs(UnitData.UUID, Married, IListToRelations(rels, 300), IsMarriedTwoWay)));
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Send(ex);
			}
		}

		/// <summary>
		/// 删除数据。
		/// </summary>
		/// <param name="param"></param>
		private void DelData(CommandParameter param)
		{
			try
			{
				if (UnitData != null && AllUnitData != null)
				{
					// An else-if chain, so at most one delete message is sent per command, and an
					// unhandled parameter sends none.
					if (param == CommandParameter.DelParent)
					{
						// Unlike most kinds below, a parent delete also needs a non-empty UUID, so
						// a placeholder parent with no id is never sent.
						if (Parent != null && !string.IsNullOrEmpty(Parent.UUID))
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_PARENT, DataType.Relation), new RelationArgs(UnitData.UUID, Parent, IsParentTwoWay)));
						}
					}
					else if (param == CommandParameter.DelChildren)
					{
						if (Children != null)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_CHILDREN, DataType.Relation), new RelationArgs(UnitData.UUID, Children, IsChildrenTwoWay)));
						}
					}
					else if (param == CommandParameter.DelChildrenPrivate)
					{
						if (ChildrenPrivate != null)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_PRIVATECHILDREN, DataType.Relation), new RelationArgs(UnitData.UUID, ChildrenPrivate, IsChildrenPrivateTwoWay)));
						}
					}
					else if (param == CommandParameter.DelBrother)
					{
						if (Brother != null)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_BROTHER, DataType.Relation), new RelationArgs(UnitData.UUID, Brother, IsBrotherTwoWay)));
						}
					}
					else if (param == CommandParameter.DelParentBack)	// 左孩子右父亲。
					{
						if (ParentBack != null)
						{
							// Reads the backing field directly. The property getter returns that
							// same field, so the value sent is the same as IsParentBackTwoWay.
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_PARENTBACK, DataType.Relation), new RelationArgs(UnitData.UUID, ParentBack, _IsParentBackTwoWay)));
						}
					}
					else if (param == CommandParameter.DelChildrenBack)
					{
						if (ChildrenBack != null)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_CHILDRENBACK, DataType.Relation), new RelationArgs(UnitData.UUID, ChildrenBack, _IsChildrenBackTwoWay)));
						}
					}
					else if (param == CommandParameter.DelBrotherBack)
					{
						if (BrotherBack != null)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_BROTHERBACK, DataType.Relation), new RelationArgs(UnitData.UUID, BrotherBack, IsBrotherBackTwoWay)));
						}
					}
					else if (param == CommandParameter.DelLover)
					{
						if (Lover != null)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_LOVER, DataType.Relation), new RelationArgs(UnitData.UUID, Lover, IsLoverTwoWay)));
						}
					}
					else if (param == CommandParameter.DelMaster)	// 右师傅左徒弟。
					{
						if (Master != null)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_MASTER, DataType.Relation), new RelationArgs(UnitData.UUID, Master, IsMasterTwoWay)));
						}
					}
					else if (param == CommandParameter.DelStudent)	// 左师傅右徒弟。
					{
						if (Student != null)
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_STUDENT, DataType.Relation), new RelationArgs(UnitData.UUID, Student, IsStudentTwoWay)));
						}
					}
					else if (param == CommandParameter.DelRelation)
					{
						if (Relation != null)
						{
							// The general relation is removed with the two-way argument fixed at
							// true.
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_RELATION, DataType.Relation), new RelationArgs(UnitData.UUID, Relation, true)));
						}
					}
					else if (param == CommandParameter.DelMarried)
					{
						// Checked last in the chain and guarded by a non-empty UUID, like the
						// parent delete.
						if (Married != null && !string.IsNullOrEmpty(Married.UUID))
						{
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_DEL_MARRIED, DataType.Relation), new RelationArgs(UnitData.UUID, Married, IsMarriedTwoWay)));
						}
					}
				}

			}
			catch (Exception ex)
			{
				Send(ex);
			}
		}

		/// <summary>
		/// 保存数据。
		/// </summary>
		/// <param name="param"></param>
		private void SaveData(CommandParameter param)
		{
			try
			{
				if (UnitData != null && AllUnitData != null)
				{
					// SaveRelation is the only handled parameter; any other value sends nothing.
					if (param == CommandParameter.SaveRelation)
					{
						if (Relation != null)
						{
							// Sends the selected general relation as it stands, with two-way fixed
							// at true.
							WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_SAVEINTIM, DataType.Relation), new RelationArgs(UnitData.UUID, Relation, true)));
						}
					}
				}
			}
			catch (Exception ex)
			{
				Send(ex);
			}
		}

		/// <summary>
		/// 所有兄弟。
		/// </summary>
		private void AllBrother()
		{
			try
			{
				if (UnitData != null && AllUnitData != null)
				{
					// Carries only the unit's UUID, with no relation list or flag, so the receiver
					// works out the siblings from the id alone.
					WriteData(new MsgData(new MsgType(MsgToken.MSG_RELATION_LOVERTOBROTHER, DataType.Relation), new RelationArgs(UnitData.UUID)));
				}
			}
			catch (Exception ex)
			{
				Send(ex);
			}
		}

		/// <summary>
		/// 选中的root改变：通过标题锚点、内存搜索 定位于根节点。
		/// </summary>
		/// <param name="obj"></param>
		private void SelectedRootUnit(object obj)
		{
			// Any argument that is not a Relation, or a Relation without a UUID, is ignored
			// silently.
			if (obj is Relation node && !string.IsNullOrEmpty(node.UUID))
			{
				// Goes out on the selected-root-unit token with the target's UUID and name, so listeners can
				// locate that unit as the root node.
				Messenger.Default.Send<SelectedRootUnitArgs>(new SelectedRootUnitArgs(node.UUID, node.Name), MessengerToken.BackWorker_SelectedRootUnit);
			}
		}

		/// <summary>
		/// 搜索。
		/// </summary>
		/// <param name="value"></param>
		private void Search(string value)
		{
			try
			{
				// An empty or null query restores the full unit list. Otherwise a unit matches
				// when its Name contains the text as typed, or its SearchTxt contains the
				// upper-cased text: for "ab", Name is tested against "ab" and SearchTxt against
				// "AB".
				AllUnitData = string.IsNullOrEmpty(value) ? Global.GetAllUnit() : new ObservableCollection<Unit>(Global.GetAllUnit().Where(n => n.Name.Contains(value) || n.SearchTxt.Contains(value.ToUpper())));
			}
			catch (Exception ex)
			{
				Send(ex);
			}
		}


		private static ObservableCollection<Relation> IListToRelations(IList selectedItems, float intim)
		{
			var relations = new ObservableCollection<Relation>();
			// Items in the selection that are not Units are skipped, so an empty or mixed
			// selection can give an empty list, which AddData still sends.
			foreach (var node in selectedItems)
			{
				if (node is Unit n)
				{
					// Each Relation copies the unit's UUID and Name, and every entry in one call
					// shares the same intim value.
					relations.Add(new Relation(n.UUID, intim, n.Name));
				}
			}
			return relations;
		}
		#endregion Method

		#region Override
		/// <summary>
		/// 重置数据。销毁当前数据模型时调用。
		/// </summary>
		protected override void Clear()
		{
		}

		/// <summary>
		/// 初始化命令。
		/// </summary>
		protected override void InitCommand()
		{
			// Binds each command to its handler. The CommandParameter value from the view then
			// picks the branch inside AddData, ChangedData, DelData or SaveData.
			AddDataCommand = new RelayCommand<CommandParameter>(AddData);
			ChangedDataCommand = new RelayCommand<CommandParameter>(ChangedData);
			DelDataCommand = new RelayCommand<CommandParameter>(DelData);
			SaveDataCommand = new RelayCommand<CommandParameter>(SaveData);
			SearchCommand = new RelayCommand<string>(Search);
			AllBrotherCommand = new RelayCommand(AllBrother);
			SelectedRootUnitCommand = new RelayCommand<object>(SelectedRootUnit);
		}

		/// <summary>
		/// 注册消息。
		/// </summary>
		protected override void RegMessenger()
		{
			// Loading listens on the loading token and SelectedUnitChanged on the selection token.
			// Because Loading sets UnitData to null, a selection message must arrive after a load
			// before any edit command acts.
			Messenger.Default.Register<MsgData>(this, MessengerToken.BackWorker_Loading, Loading);
			Messenger.Default.Register<MsgData>(this, MessengerToken.BackWorker_SelectedUnitChanged, SelectedUnitChanged);
		}
		#endregion Override
	}
}
