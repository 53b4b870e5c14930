/*
 * Maps one row of dbo.TextResources for LINQ to SQL: a named, described set of message strings
 * that belongs to one Language. It has the same message columns and setter sequence as
 * QueueTextResource, and adds Name, Description and the language link. The link is held both as
 * LanguageID and as the _Language reference. LanguageID is locked once a Language is loaded or
 * assigned, and the Language setter moves the row between languages' TextResources collections and
 * copies LanguagesID into LanguageID.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Chime.Entities
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TextResources")]
	public partial class TextResource : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance serves every PropertyChanging raise on this class. Because its name
		/// is empty, handlers can tell only that the entity is changing, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key. The database assigns it, and LINQ to SQL writes it back after
		/// insert.
		/// </summary>
		private int _TextResourcesID;
		
		/// <summary>
		/// The only other required string: NVarChar(100) NOT NULL, a tenth the length of the
		/// message columns.
		/// </summary>
		private string _Name;
		
		private string _Description;
		
		/// <summary>
		/// Foreign key matched against Language.LanguagesID. It is 0 while no language has been
		/// linked.
		/// </summary>
		private int _LanguageID;
		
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
		/// Nullable so the Bit column can hold NULL as well as true and false.
		/// </summary>
		private System.Nullable<bool> _IsSample;
        private string _RoutingTagMenuGreeting;

        private string _RoutingTagMenuOption0;

        private string _RoutingTagMenuInvalidResponse;

        private string _BroadcastTakenByOther;

        private string _AllExpertsAtMaxConcurrent;

        /// <summary>
        /// Holds the linked Language once loaded or assigned. Its HasLoadedOrAssignedValue decides
        /// whether LanguageID can still be set directly.
        /// </summary>
        private EntityRef<Language> _Language;
		#region Extensibility Method Definitions
		/// <summary>
		/// Unimplemented hooks vanish together with their calls. When implemented, a Changing hook
		/// sees the incoming value before the store, and a Changed hook runs after listeners are
		/// told.
		/// </summary>
		partial void OnCreated();
		partial void OnTextResourcesIDChanging(int value);
		partial void OnTextResourcesIDChanged();
		partial void OnNameChanging(string value);
		partial void OnNameChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnLanguageIDChanging(int value);
		partial void OnLanguageIDChanged();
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
		partial void OnLanguageChanging(Language value);
		partial void OnLanguageChanged();
		#endregion
		
		public TextResource()
		{
			// An empty reference, so LanguageID stays freely settable until Language is assigned
			// or loaded.
			this._Language = default(EntityRef<Language>);
			// Runs last, once the reference field is initialised.
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.OnInsert with Storage means the generated key is written into _TextResourcesID
		/// after insert without running this setter or raising events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TextResourcesID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TextResourcesID
		{
			get
			{
				return this._TextResourcesID;
			}
			set
			{
				// An equal int is ignored, so reassigning the key raises nothing.
				if ((this._TextResourcesID != value))
				{
					this.OnTextResourcesIDChanging(value);
					this.SendPropertyChanging();
					this._TextResourcesID = value;
					this.SendPropertyChanged("TextResourcesID");
					this.OnTextResourcesIDChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false is mapping metadata only. This setter still stores null, and the
		/// database enforces NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(1000)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LanguageID", DbType="Int NOT NULL")]
		public int LanguageID
		{
			get
			{
				return this._LanguageID;
			}
			set
			{
				if ((this._LanguageID != value))
				{
					// Once a Language object is linked, changing only the key would desync the
					// two. This throws, and callers change the language through the Language
					// property instead.
					if (this._Language.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The check comes before the hook and events, so a rejected change runs no
					// hook and notifies no one.
					this.OnLanguageIDChanging(value);
					this.SendPropertyChanging();
					this._LanguageID = value;
					this.SendPropertyChanged("LanguageID");
					this.OnLanguageIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WelcomeMessage", DbType="NVarChar(1000)")]
		public string WelcomeMessage
		{
			get
			{
				return this._WelcomeMessage;
			}
			set
			{
				// Content comparison: replacing "Hi" with another "Hi" string does nothing, while
				// replacing null with "" raises both events.
				if ((this._WelcomeMessage != value))
				{
					this.OnWelcomeMessageChanging(value);
					this.SendPropertyChanging();
					this._WelcomeMessage = value;
					// The name passed must match the property exactly, because PropertyChanged
					// handlers key on this string.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlertFooter", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
		public string AlertFooter
		{
			get
			{
				return this._AlertFooter;
			}
			set
			{
				if ((this._AlertFooter != value))
				{
					this.OnAlertFooterChanging(value);
					this.SendPropertyChanging();
					// Null is stored like any value here, despite the NOT NULL column.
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
				// Lifted comparison: null to false counts as a change, false to false does not.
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
        /// Storage lets LINQ to SQL fill this field directly when loading rows, so materialisation
        /// fires no events for it.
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
        /// IsForeignKey marks this row as the child. LanguageID here matches LanguagesID on
        /// Language, and the setter below keeps Language.TextResources in step.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Language_TextResource", Storage="_Language", ThisKey="LanguageID", OtherKey="LanguagesID", IsForeignKey=true)]
		public Language Language
		{
			get
			{
				return this._Language.Entity;
			}
			set
			{
				Language previousValue = this._Language.Entity;
				// The second condition lets the first assignment through even when both sides are
				// null. Language = null on a new row therefore still marks the reference as
				// assigned, after which LanguageID can no longer be set directly.
				if (((previousValue != value) 
							|| (this._Language.HasLoadedOrAssignedValue == false)))
				{
					this.OnLanguageChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before leaving the old language's TextResources, so any callback
						// that sets Language back to null sees no difference and stops rather than
						// re-entering this setter.
						this._Language.Entity = null;
						previousValue.TextResources.Remove(this);
					}
					this._Language.Entity = value;
					if ((value != null))
					{
						// Added only after _Language already points at value, so a callback that
						// assigns this row to value is likewise a no-op.
						value.TextResources.Add(this);
						// For example, moving a row from the language with LanguagesID 1 to the
						// one with LanguagesID 2 removes it from the first's TextResources, adds
						// it to the second's, and sets _LanguageID to 2. Writing the field
						// bypasses the LanguageID setter's exception.
						this._LanguageID = value.LanguagesID;
					}
					else
					{
						// Unlinking leaves LanguageID at 0, the int default.
						this._LanguageID = default(int);
					}
					// Only Language is announced. Listeners watching LanguageID get no separate
					// event even though its field changed.
					this.SendPropertyChanged("Language");
					this.OnLanguageChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before its store. It does nothing without subscribers and is
		/// virtual so subclasses can intercept it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates fresh args carrying the setter's property name for each raise, for example
		/// "Language" after a relink.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
