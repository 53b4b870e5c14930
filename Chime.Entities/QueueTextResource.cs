/*
 * Maps one row of dbo.QueueTextResources to an object that LINQ to SQL can load, track and save.
 * Each string property is an NVarChar(1000) message column, IsSample is a nullable bit, and the
 * identity key links the row to the Queue rows in Queues. Every scalar setter follows one order:
 * skip an unchanged value, run the matching On...Changing hook, raise PropertyChanging, store the
 * field, raise PropertyChanged with the property name, then run On...Changed. The Queues set keeps
 * each Queue's QueueTextResource back-reference in step through attach_Queues and detach_Queues.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Chime.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.QueueTextResources")]
	public partial class QueueTextResource : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance serves every PropertyChanging raise. Its property name is empty, so
		/// handlers learn only that this entity is about to change, not which property. That is all
		/// the DataContext change tracker needs before it copies the original values.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key, filled by the database on insert. Queues matches it against
		/// Queue.QueueTextResourcesID.
		/// </summary>
		private int _QueueTextResourcesID;
		
		private string _WelcomeMessage;
		
		private string _TempWelcomeMessage;
		
		private string _SearchingForExpert;
		
		private string _SeekerConnected;
		
		private string _NoExpertAvailable;
		
		private string _ExpertLeft;
		
		private string _SeekerTransfered;
		
		private string _PromptExpert;
		
		private string _ExpertConnected;
		
		private string _SeekerPickedByOther;
		
		private string _SeekerLeft;
		
		private string _ExpertHelpText;
		
		private string _ExpertQueueMessage;
		
		private string _ExpertNameFormat;
		
		private string _SystemOffline;
		
		private string _QueryPrompt;
		
		private string _ConnectionError;
		
		private string _AlertFooter;
		
		/// <summary>
		/// Nullable so the Bit column can hold SQL NULL, a third state that is distinct from false.
		/// </summary>
		private System.Nullable<bool> _IsSample;
		
		private string _RoutingTagMenuGreeting;
		
		private string _RoutingTagMenuOption0;

		private string _RoutingTagMenuInvalidResponse;

		private string _BroadcastTakenByOther;

		private string _AllExpertsAtMaxConcurrent;
		
		/// <summary>
		/// Holds the Queue rows that point at this row. It is created once in the constructor with
		/// the attach/detach callbacks and is never replaced, because the Queues setter assigns
		/// into it.
		/// </summary>
		private EntitySet<Queue> _Queues;

		#region Extensibility Method Definitions
		/// <summary>
		/// A hook that no other part of this partial class implements is dropped together with
		/// every call to it, so these hooks cost nothing unless implemented. Each Changing hook
		/// receives the incoming value while the field still holds the old one. Each Changed hook
		/// runs after the store and after PropertyChanged.
		/// </summary>
		partial void OnCreated();
		partial void OnQueueTextResourcesIDChanging(int value);
		partial void OnQueueTextResourcesIDChanged();
		partial void OnWelcomeMessageChanging(string value);
		partial void OnWelcomeMessageChanged();
		partial void OnTempWelcomeMessageChanging(string value);
		partial void OnTempWelcomeMessageChanged();
		partial void OnSearchingForExpertChanging(string value);
		partial void OnSearchingForExpertChanged();
		partial void OnSeekerConnectedChanging(string value);
		partial void OnSeekerConnectedChanged();
		partial void OnNoExpertAvailableChanging(string value);
		partial void OnNoExpertAvailableChanged();
		partial void OnExpertLeftChanging(string value);
		partial void OnExpertLeftChanged();
		partial void OnSeekerTransferedChanging(string value);
		partial void OnSeekerTransferedChanged();
		partial void OnPromptExpertChanging(string value);
		partial void OnPromptExpertChanged();
		partial void OnExpertConnectedChanging(string value);
		partial void OnExpertConnectedChanged();
		partial void OnSeekerPickedByOtherChanging(string value);
		partial void OnSeekerPickedByOtherChanged();
		partial void OnSeekerLeftChanging(string value);
		partial void OnSeekerLeftChanged();
		partial void OnExpertHelpTextChanging(string value);
		partial void OnExpertHelpTextChanged();
		partial void OnExpertQueueMessageChanging(string value);
		partial void OnExpertQueueMessageChanged();
		partial void OnExpertNameFormatChanging(string value);
		partial void OnExpertNameFormatChanged();
		partial void OnSystemOfflineChanging(string value);
		partial void OnSystemOfflineChanged();
		partial void OnQueryPromptChanging(string value);
		partial void OnQueryPromptChanged();
		partial void OnConnectionErrorChanging(string value);
		partial void OnConnectionErrorChanged();
		partial void OnAlertFooterChanging(string value);
		partial void OnAlertFooterChanged();
		partial void OnIsSampleChanging(System.Nullable<bool> value);
		partial void OnIsSampleChanged();
		partial void OnRoutingTagMenuGreetingChanging(string value);
		partial void OnRoutingTagMenuGreetingChanged();
		partial void OnRoutingTagMenuOption0Changing(string value);
		partial void OnRoutingTagMenuOption0Changed();
		partial void OnRoutingTagMenuInvalidResponseChanging(string value);
		partial void OnRoutingTagMenuInvalidResponseChanged();
		partial void OnBroadcastTakenByOtherChanging(string value);
		partial void OnBroadcastTakenByOtherChanged();
		partial void OnAllExpertsAtMaxConcurrentChanging(string value);
		partial void OnAllExpertsAtMaxConcurrentChanged();
		#endregion
		
		public QueueTextResource()
		{
			// Wiring attach_Queues and detach_Queues into the set keeps both sides of the link in
			// agreement without extra calls. Adding a Queue to Queues sets its QueueTextResource
			// to this row, and removing one sets it to null.
			this._Queues = new EntitySet<Queue>(new Action<Queue>(this.attach_Queues), new Action<Queue>(this.detach_Queues));
			// Runs after the set exists, so an OnCreated implementation can already use Queues.
			OnCreated();
		}
		
		/// <summary>
		/// After an insert, LINQ to SQL writes the generated identity straight into
		/// _QueueTextResourcesID, named by Storage, under AutoSync.OnInsert. That write bypasses
		/// this setter, so no change events fire for it. On a new object the key stays 0 until then
		/// unless set by hand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QueueTextResourcesID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int QueueTextResourcesID
		{
			get
			{
				return this._QueueTextResourcesID;
			}
			set
			{
				// Plain int comparison, so assigning the current key again does nothing.
				if ((this._QueueTextResourcesID != value))
				{
					this.OnQueueTextResourcesIDChanging(value);
					this.SendPropertyChanging();
					this._QueueTextResourcesID = value;
					this.SendPropertyChanged("QueueTextResourcesID");
					this.OnQueueTextResourcesIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Storage names the field that LINQ to SQL fills when it builds an object from a row, so
		/// loading from the database does not go through this setter or raise any events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WelcomeMessage", DbType="NVarChar(1000)")]
		public string WelcomeMessage
		{
			get
			{
				return this._WelcomeMessage;
			}
			set
			{
				// String != compares contents, not references. Assigning a new string equal to the
				// stored one raises no events and runs no hooks, while null and the empty string
				// count as different.
				if ((this._WelcomeMessage != value))
				{
					// SendPropertyChanging must come before the store. The change tracker copies
					// the entity's original values on that event, and after the store the old
					// WelcomeMessage would already be gone.
					this.OnWelcomeMessageChanging(value);
					this.SendPropertyChanging();
					this._WelcomeMessage = value;
					// PropertyChanged goes out only once the field holds the new text, so a
					// handler that reads WelcomeMessage sees the updated value.
					this.SendPropertyChanged("WelcomeMessage");
					this.OnWelcomeMessageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TempWelcomeMessage", DbType="NVarChar(1000)")]
		public string TempWelcomeMessage
		{
			get
			{
				return this._TempWelcomeMessage;
			}
			set
			{
				if ((this._TempWelcomeMessage != value))
				{
					this.OnTempWelcomeMessageChanging(value);
					this.SendPropertyChanging();
					this._TempWelcomeMessage = value;
					this.SendPropertyChanged("TempWelcomeMessage");
					this.OnTempWelcomeMessageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SearchingForExpert", DbType="NVarChar(1000)")]
		public string SearchingForExpert
		{
			get
			{
				return this._SearchingForExpert;
			}
			set
			{
				if ((this._SearchingForExpert != value))
				{
					this.OnSearchingForExpertChanging(value);
					this.SendPropertyChanging();
					this._SearchingForExpert = value;
					this.SendPropertyChanged("SearchingForExpert");
					this.OnSearchingForExpertChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeekerConnected", DbType="NVarChar(1000)")]
		public string SeekerConnected
		{
			get
			{
				return this._SeekerConnected;
			}
			set
			{
				if ((this._SeekerConnected != value))
				{
					this.OnSeekerConnectedChanging(value);
					this.SendPropertyChanging();
					this._SeekerConnected = value;
					this.SendPropertyChanged("SeekerConnected");
					this.OnSeekerConnectedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoExpertAvailable", DbType="NVarChar(1000)")]
		public string NoExpertAvailable
		{
			get
			{
				return this._NoExpertAvailable;
			}
			set
			{
				if ((this._NoExpertAvailable != value))
				{
					this.OnNoExpertAvailableChanging(value);
					this.SendPropertyChanging();
					this._NoExpertAvailable = value;
					this.SendPropertyChanged("NoExpertAvailable");
					this.OnNoExpertAvailableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpertLeft", DbType="NVarChar(1000)")]
		public string ExpertLeft
		{
			get
			{
				return this._ExpertLeft;
			}
			set
			{
				if ((this._ExpertLeft != value))
				{
					this.OnExpertLeftChanging(value);
					this.SendPropertyChanging();
					this._ExpertLeft = value;
					this.SendPropertyChanged("ExpertLeft");
					this.OnExpertLeftChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeekerTransfered", DbType="NVarChar(1000)")]
		public string SeekerTransfered
		{
			get
			{
				return this._SeekerTransfered;
			}
			set
			{
				if ((this._SeekerTransfered != value))
				{
					this.OnSeekerTransferedChanging(value);
					this.SendPropertyChanging();
					this._SeekerTransfered = value;
					this.SendPropertyChanged("SeekerTransfered");
					this.OnSeekerTransferedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromptExpert", DbType="NVarChar(1000)")]
		public string PromptExpert
		{
			get
			{
				return this._PromptExpert;
			}
			set
			{
				if ((this._PromptExpert != value))
				{
					this.OnPromptExpertChanging(value);
					this.SendPropertyChanging();
					this._PromptExpert = value;
					this.SendPropertyChanged("PromptExpert");
					this.OnPromptExpertChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpertConnected", DbType="NVarChar(1000)")]
		public string ExpertConnected
		{
			get
			{
				return this._ExpertConnected;
			}
			set
			{
				if ((this._ExpertConnected != value))
				{
					this.OnExpertConnectedChanging(value);
					this.SendPropertyChanging();
					this._ExpertConnected = value;
					this.SendPropertyChanged("ExpertConnected");
					this.OnExpertConnectedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeekerPickedByOther", DbType="NVarChar(1000)")]
		public string SeekerPickedByOther
		{
			get
			{
				return this._SeekerPickedByOther;
			}
			set
			{
				if ((this._SeekerPickedByOther != value))
				{
					this.OnSeekerPickedByOtherChanging(value);
					this.SendPropertyChanging();
					this._SeekerPickedByOther = value;
					this.SendPropertyChanged("SeekerPickedByOther");
					this.OnSeekerPickedByOtherChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeekerLeft", DbType="NVarChar(1000)")]
		public string SeekerLeft
		{
			get
			{
				return this._SeekerLeft;
			}
			set
			{
				if ((this._SeekerLeft != value))
				{
					this.OnSeekerLeftChanging(value);
					this.SendPropertyChanging();
					this._SeekerLeft = value;
					this.SendPropertyChanged("SeekerLeft");
					this.OnSeekerLeftChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpertHelpText", DbType="NVarChar(1000)")]
		public string ExpertHelpText
		{
			get
			{
				return this._ExpertHelpText;
			}
			set
			{
				if ((this._ExpertHelpText != value))
				{
					this.OnExpertHelpTextChanging(value);
					this.SendPropertyChanging();
					this._ExpertHelpText = value;
					this.SendPropertyChanged("ExpertHelpText");
					this.OnExpertHelpTextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpertQueueMessage", DbType="NVarChar(1000)")]
		public string ExpertQueueMessage
		{
			get
			{
				return this._ExpertQueueMessage;
			}
			set
			{
				if ((this._ExpertQueueMessage != value))
				{
					this.OnExpertQueueMessageChanging(value);
					this.SendPropertyChanging();
					this._ExpertQueueMessage = value;
					this.SendPropertyChanged("ExpertQueueMessage");
					this.OnExpertQueueMessageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpertNameFormat", DbType="NVarChar(1000)")]
		public string ExpertNameFormat
		{
			get
			{
				return this._ExpertNameFormat;
			}
			set
			{
				if ((this._ExpertNameFormat != value))
				{
					this.OnExpertNameFormatChanging(value);
					this.SendPropertyChanging();
					this._ExpertNameFormat = value;
					this.SendPropertyChanged("ExpertNameFormat");
					this.OnExpertNameFormatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SystemOffline", DbType="NVarChar(1000)")]
		public string SystemOffline
		{
			get
			{
				return this._SystemOffline;
			}
			set
			{
				if ((this._SystemOffline != value))
				{
					this.OnSystemOfflineChanging(value);
					this.SendPropertyChanging();
					this._SystemOffline = value;
					this.SendPropertyChanged("SystemOffline");
					this.OnSystemOfflineChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QueryPrompt", DbType="NVarChar(1000)")]
		public string QueryPrompt
		{
			get
			{
				return this._QueryPrompt;
			}
			set
			{
				if ((this._QueryPrompt != value))
				{
					this.OnQueryPromptChanging(value);
					this.SendPropertyChanging();
					this._QueryPrompt = value;
					this.SendPropertyChanged("QueryPrompt");
					this.OnQueryPromptChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConnectionError", DbType="NVarChar(1000)")]
		public string ConnectionError
		{
			get
			{
				return this._ConnectionError;
			}
			set
			{
				if ((this._ConnectionError != value))
				{
					this.OnConnectionErrorChanging(value);
					this.SendPropertyChanging();
					this._ConnectionError = value;
					this.SendPropertyChanged("ConnectionError");
					this.OnConnectionErrorChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and the NOT NULL column make this the one message column here that the
		/// mapping declares as required.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlertFooter", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
		public string AlertFooter
		{
			get
			{
				return this._AlertFooter;
			}
			set
			{
				// The setter itself stores null like any other value. The non-null rule lives only
				// in the mapping and the database, not in this code.
				if ((this._AlertFooter != value))
				{
					this.OnAlertFooterChanging(value);
					this.SendPropertyChanging();
					this._AlertFooter = value;
					this.SendPropertyChanged("AlertFooter");
					this.OnAlertFooterChanged();
				}
			}
		}

        /// <summary>
        /// Gets or sets the value that determines if the text resource record is a sample or not.
        /// </summary>
        /// <value>The value that determines if the text resource record is a sample or not.</value>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSample", DbType="Bit")]
		public System.Nullable<bool> IsSample
		{
			get
			{
				return this._IsSample;
			}
			set
			{
				// Comparison on Nullable<bool> treats null as its own value. Going from null to
				// false raises both events and runs both hooks, while false to false does nothing.
				if ((this._IsSample != value))
				{
					this.OnIsSampleChanging(value);
					this.SendPropertyChanging();
					this._IsSample = value;
					this.SendPropertyChanged("IsSample");
					this.OnIsSampleChanged();
				}
			}
		}

        /// <summary>
        /// The NVarChar(1000) length is only mapping metadata. The setter accepts strings of any
        /// length and leaves the limit to the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RoutingTagMenuGreeting", DbType = "NVarChar(1000)")]
        public string RoutingTagMenuGreeting
        {
            get
            {
                return this._RoutingTagMenuGreeting;
            }
            set
            {
                if ((this._RoutingTagMenuGreeting != value))
                {
                    this.OnRoutingTagMenuGreetingChanging(value);
                    this.SendPropertyChanging();
                    this._RoutingTagMenuGreeting = value;
                    this.SendPropertyChanged("RoutingTagMenuGreeting");
                    this.OnRoutingTagMenuGreetingChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RoutingTagMenuOption0", DbType = "NVarChar(1000)")]
        public string RoutingTagMenuOption0
        {
            get
            {
                return this._RoutingTagMenuOption0;
            }
            set
            {
                if ((this._RoutingTagMenuOption0 != value))
                {
                    this.OnRoutingTagMenuOption0Changing(value);
                    this.SendPropertyChanging();
                    this._RoutingTagMenuOption0 = value;
                    this.SendPropertyChanged("RoutingTagMenuOption0");
                    this.OnRoutingTagMenuOption0Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RoutingTagMenuInvalidResponse", DbType = "NVarChar(1000)")]
        public string RoutingTagMenuInvalidResponse
        {
            get
            {
                return this._RoutingTagMenuInvalidResponse;
            }
            set
            {
                if ((this._RoutingTagMenuInvalidResponse != value))
                {
                    this.OnRoutingTagMenuInvalidResponseChanging(value);
                    this.SendPropertyChanging();
                    this._RoutingTagMenuInvalidResponse = value;
                    this.SendPropertyChanged("RoutingTagMenuInvalidResponse");
                    this.OnRoutingTagMenuInvalidResponseChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BroadcastTakenByOther", DbType = "NVarChar(1000)")]
        public string BroadcastTakenByOther
        {
            get
            {
                return this._BroadcastTakenByOther;
            }
            set
            {
                if ((this._BroadcastTakenByOther != value))
                {
                    this.OnBroadcastTakenByOtherChanging(value);
                    this.SendPropertyChanging();
                    this._BroadcastTakenByOther = value;
                    this.SendPropertyChanged("BroadcastTakenByOther");
                    this.OnBroadcastTakenByOtherChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllExpertsAtMaxConcurrent", DbType = "NVarChar(1000)")]
        public string AllExpertsAtMaxConcurrent
        {
            get
            {
                return this._AllExpertsAtMaxConcurrent;
            }
            set
            {
                if ((this._AllExpertsAtMaxConcurrent != value))
                {
                    this.OnAllExpertsAtMaxConcurrentChanging(value);
                    this.SendPropertyChanging();
                    this._AllExpertsAtMaxConcurrent = value;
                    this.SendPropertyChanged("AllExpertsAtMaxConcurrent");
                    this.OnAllExpertsAtMaxConcurrentChanged();
                }
            }
        }

        /// <summary>
        /// Joins this row's QueueTextResourcesID to Queue.QueueTextResourcesID. IsForeignKey is not
        /// set, so the foreign key sits on the Queue side and this side only lists the children.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="QueueTextResource_Queue", Storage="_Queues", ThisKey="QueueTextResourcesID", OtherKey="QueueTextResourcesID")]
		public EntitySet<Queue> Queues
		{
			get
			{
				return this._Queues;
			}
			set
			{
				// Keeps the same EntitySet instance, with its attach/detach callbacks, and hands
				// value's entities to it instead of swapping out the field.
				this._Queues.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every field store and by both Queue callbacks. With no subscribers the
		/// null check makes it a no-op. It is virtual so a subclass can extend or replace the
		/// notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each raise builds new args that carry the exact property name
		/// the setter passes, for example "WelcomeMessage".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by _Queues when a Queue joins the set. It announces a change on this entity
		/// first, then points the Queue back at this row so Queue.QueueTextResource and Queues
		/// agree.
		/// </summary>
		private void attach_Queues(Queue entity)
		{
			this.SendPropertyChanging();
			entity.QueueTextResource = this;
		}
		
		/// <summary>
		/// The removal counterpart: after the same change notice, it clears the Queue's reference
		/// to this row.
		/// </summary>
		private void detach_Queues(Queue entity)
		{
			this.SendPropertyChanging();
			entity.QueueTextResource = null;
		}
	}
}
