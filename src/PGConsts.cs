/// <summary>
/// Time-unit conversion constants named FROM_TO, each giving how many of the first unit fit in the
/// second. A month counts as 30 days and a year as 365 days, so SEC_MONTH is 30 × 86400 = 2592000,
/// and WEEK_MONTH (4) and WEEK_YEAR (52) are truncated week counts. The HOUR_ values are int; all
/// the others are long.
/// </summary>
public static class PGConsts {

    public const long SEC_MINUTES   = 60;
    public const long SEC_HOUR      = 3600;
    public const long SEC_DAY       = 86400;
    public const long SEC_WEEK      = 604800;
    public const long SEC_MONTH     = 2592000;
    public const long SEC_YEAR      = 31536000;

    public const long MIN_HOUR      = 60;
    public const long MIN_DAY       = 1440;
    public const long MIN_WEEK      = 10080;
    public const long MIN_MONTH     = 43200;
    public const long MIN_YEAR      = 525600;

    public const int HOUR_DAY       = 24;
    public const int HOUR_WEEK      = 168;
    public const int HOUR_MONTH     = 720;
    public const int HOUR_YEAR      = 8760; 

    public const long DAY_WEEK      = 7;
    public const long DAY_MONTH     = 30;
    public const long DAY_YEAR      = 365;

    public const long WEEK_MONTH    = 4;
    public const long WEEK_YEAR     = 52;

    public const long MONTH_YEAR    = 12;

}
