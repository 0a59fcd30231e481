using VelreLor.AccountingCore.Entities;
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using VelreLor.JCSetup.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace VelreLor.JC.CostCode
{
  /// <summary>
  /// The view model for the Cost Code setup form's Search Panel.
  /// </summary>
  [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
  [System.CLSCompliant( false )]
  public class JCCostCodeSetupSearchViewModel : SetupSearchViewModel
  {
    #region Fields

    private JCCostCodeSetupViewModel _setupViewModel;

    private List<SetupSearchItemViewModel> _searchItems = new List<SetupSearchItemViewModel>();

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the JCCostCodeSetupSearchViewModel class.
    /// </summary>
    /// <param name="setupViewModel">The view model for the Cost Code setup form.</param>
    public JCCostCodeSetupSearchViewModel( JCCostCodeSetupViewModel setupViewModel )
      : base( setupViewModel )
    {
      // The null check runs after the base constructor has already received the argument.
      if( setupViewModel == null )
        throw new ArgumentNullException( "setupViewModel" );

      _setupViewModel = setupViewModel;

      // Job, which is not conditional, i.e. always shown based on both setup options
      SetupSearchItemViewModel JobSearchItem = new SetupSearchItemViewModel( SetupViewModel,
        "Job", "Job", "JobDescription", "JobIsLoaded", "JobIsReadOnly", false, 10,
        FetchJobListAsync, LoadJobAsync );

      // Items are added in search order: Job, then Extra when present, then Cost Code.
      _searchItems.Add( JobSearchItem );

      // Extra, which is conditional on the Extra options being enabled.  If disabled, don't bother adding it
      if( _setupViewModel.TrackingExtrasEnabled )
      {
        // The Extra item is only created when extras are tracked, so the Extra search panel item
        // is absent when that option is off.
        SetupSearchItemViewModel ExtraSearchItem = new SetupSearchItemViewModel( SetupViewModel,
          SetupViewModel.ExtrasCustomDescription, "Extra", "ExtraDescription", "IsLoaded", "ExtraIsReadOnly", false, 10, FetchExtraListAsync, LoadExtraAsync );

        _searchItems.Add( ExtraSearchItem );
      }

      // The cost code item passes a dictionary of fetch delegates, one for regular and one for
      // standard cost codes, instead of a single fetch method.
      SetupSearchItemViewModel CostCodeViewSearchItem = new SetupSearchItemViewModel( SetupViewModel, SetupViewModel.CostCodeCustomDescription,
        "CostCode", "Description", "IsLoaded", "CostCodeIsReadOnly", false, 10, FetchCostCodeViewListAsync, LoadCostCodeAsync );

      _searchItems.Add( CostCodeViewSearchItem );
    }

    #endregion // Constructors

    #region Properties

    /// <summary>
    /// Gets the SetupViewModel for the CostCode Setup form.
    /// </summary>
    public JCCostCodeSetupViewModel SetupViewModel
    {
      get
      {
        return _setupViewModel;
      }
    }

    /// <summary>
    /// Gets the list of SetupSearchItemViewModel's, each one representing an item in the Search Panel.
    /// </summary>
    public override List<SetupSearchItemViewModel> SearchItems
    {
      get
      {
        return _searchItems;
      }
    }

    /// <summary>
    /// Gets a value indicating if this search viewmodel has been initialized.
    /// </summary>
    public bool IsInitialized
    {
      get
      {
        // This always returns false, whatever state the view model is in.
        return false;
      }
    }

    /// <summary>
    /// Gets the text to show in the new record label.
    /// </summary>
    public override string NewRecordSectionFormat
    {
      get
      {
        return _setupViewModel.CostCodeExampleFormatWithSectionNames;
      }
    }

    /// <summary>
    /// Gets whether or not to show the new record label.
    /// </summary>
    public override bool ShowNewRecordSectionFormat
    {
      get
      {
        // The new record label is shown only while the setup form is on a new record.
        return _setupViewModel.IsNewRecord;
      }
    }

    /// <summary>
    /// Gets a delegate to fetch either the regular or standard cost code view.
    /// </summary>
    public Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>> FetchCostCodeViewListAsync
    {
      get
      {
        // A new dictionary is built on every get, so the keys always follow the current
        // CostCodeCustomDescription. The standard entry's key is that description with "Standard "
        // in front, e.g. "Phase" and "Standard Phase".
        Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>> ReturnDictionary =
          new Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>>()
          {
            { _setupViewModel.CostCodeCustomDescription, FetchCostCodeListAsync },
            { "Standard " + _setupViewModel.CostCodeCustomDescription, FetchStandardCostCodeListAsync }
          };
        return ReturnDictionary;
      }
    }
    #endregion // Properties

    #region Delegate Methods

    /// <summary>
    /// Asynchronously fetches the list of Jobs.
    /// </summary>
    /// <returns>The list of Jobs</returns>
    public async Task<Dictionary<string, Dictionary<string, string>>> FetchJobListAsync()
    {
      return await _setupViewModel.F4SharedSearch.FetchJobListAsync();
    }

    /// <summary>
    /// Invokes the setup viewmodel's Find Job
    /// </summary>
    /// <param name="job">The Job key to find</param>
    /// <returns>The load task</returns>
    public async Task LoadJobAsync( string job )
    {
      await _setupViewModel.InternalFindJobByKey( job );
    }

    /// <summary>
    /// Asynchronously fetches the list of Extras.
    /// </summary>
    /// <returns>The list of Extras</returns>
    public async Task<Dictionary<string, Dictionary<string, string>>> FetchExtraListAsync()
    {
      // The Extra list is filtered by the Job currently selected in the setup view model, so it
      // follows whatever Job was loaded first.
      return await _setupViewModel.F4SharedSearch.FetchExtraListFilteredByJobAsync( _setupViewModel.Job , _setupViewModel.ExtrasCustomDescription  );
    }

    /// <summary>
    /// Invokes the setup viewmodel's Find Extra
    /// </summary>
    /// <param name="extra">The Extra key to find</param>
    /// <returns>The load task</returns>
    public async Task LoadExtraAsync( string extra )
    {
      // The key takes its Job from the loaded JobModel, not from the Job property that
      // FetchExtraListAsync filters by.
      await _setupViewModel.InternalFindExtraByKey( new JCJobExtraKey()
                                                    {
                                                      Extra = extra,
                                                      Job = _setupViewModel.JobModel.Job
                                                    } );
    }

    /// <summary>
    /// Asynchronously fetches the list of Cost Codes.
    /// </summary>
    /// <returns>The list of Cost Codes</returns>
    public async Task<Dictionary<string, Dictionary<string, string>>> FetchCostCodeListAsync()
    {
      // The regular cost code list is scoped to the current Job and Extra, while the standard list
      // below takes only the custom description.
      return await _setupViewModel.F4SharedSearch.FetchCostCodeListAsync( _setupViewModel.Job, _setupViewModel.Extra, _setupViewModel.CostCodeCustomDescription );
    }

    /// <summary>
    /// Asynchronously fetches the list of Standard Cost Codes.
    /// </summary>
    /// <returns>The list of Standard Cost Codes</returns>
    public async Task<Dictionary<string, Dictionary<string, string>>> FetchStandardCostCodeListAsync()
    {
      return await _setupViewModel.F4SharedSearch.FetchStandardCostCodeListAsync( _setupViewModel.CostCodeCustomDescription );
    }

    /// <summary>
    /// Invokes the setup viewmodel's Load Cost Code
    /// </summary>
    /// <param name="costcode">the Cost Code to find</param>
    /// <returns>The load task</returns>
    public async Task LoadCostCodeAsync( string costcode )
    {
      // The busy flag is cleared in the finally block, so it is reset whether the load succeeds or
      // throws.
      SetupViewModel.SetBusy( true );
      try
      {
        // The key combines the typed cost code with the currently selected Job and Extra, so a Job
        // (and an Extra when extras are tracked) should already be loaded before a cost code is
        // searched.
        await SetupViewModel.LoadCostCodeByKeyAsync( new JCJobCostCodeKey()
          {
            CostCode = costcode,
            Extra =_setupViewModel.Extra,
            Job = _setupViewModel.Job
          }
        );

      }
      catch( Exception e )
      {
        // Load failures are reported through the setup view model rather than rethrown, so the
        // search panel never sees the exception.
        SetupViewModel.OnHandleException( e, (Resources.IDS_SEARCH_FAILED) );
      }
      finally
      {
        SetupViewModel.SetBusy( false );
      }
    }

    #endregion // Delegate Methods
  }
}
