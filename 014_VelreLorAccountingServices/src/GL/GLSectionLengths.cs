using Unity;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.GL;
using Sage.Formatting;

namespace VelreLor.AccountingServices.GL
{
    /// <summary>
    /// A service that allows us to retrieve the account segment section lengths
    /// </summary>
    /// <seealso cref="VelreLor.AccountingServices.Interfaces.Service.GL.IGLSectionLengths" />
    public class GLSectionLengths : IGLSectionLengths
    {
        private readonly IFormattingService _formattingService;
        private readonly IFormattingThreadSafeService _formattingThreadSafeService;

        /// <summary>
        /// -1 means the value has not been computed yet. Each value is worked out once on first
        /// read and then kept for the life of the object.
        /// </summary>
        private int _baseAndSuffixSectionLength = -1,
            _baseSectionLength = -1,
            _expectedAccountSectionLength = -1,
            _fullPrefixSectionLength = -1,
            _prefixABCSectionLength = -1,
            _prefixABSectionLength = -1,
            _prefixASectionLength = -1,
            _prefixBCSectionLength = -1,
            _prefixBSectionLength = -1,
            _prefixCSectionLength = -1,
            _suffixSectionLength = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="GLSectionLengths"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        public GLSectionLengths(IUnityContainer container)
        {
            // Both services are resolved from the container once, at construction, and not on each
            // call.
            _formattingService = container.Resolve<IFormattingService>();
            _formattingThreadSafeService = container.Resolve<IFormattingThreadSafeService>();
        }

        /// <summary>
        /// Gets the account segment section length.
        /// </summary>
        public int AccountSectionLength
        {
            get
            {
                // The stored value is negative only until first computed, because the prefix and
                // base lengths are cached separately. For example, prefixes of 2+2+2 and base plus
                // suffix of 4+2 give 12.
                if (_expectedAccountSectionLength<0)
                {
                    this._expectedAccountSectionLength = this.FullPrefixSectionLength + this.BaseAndSuffixSectionLength;
                }
                return this._expectedAccountSectionLength;
            }
        }

        /// <summary>
        /// Gets the base account segment section length.
        /// </summary>
        public int BaseAndSuffixSectionLength
        {
            get
            {
                if (_baseAndSuffixSectionLength < 0)
                {
                    // For example, a base of 4 and a suffix of 2 give 6. IsValidKey in the base
                    // account service treats a negative result as meaning no format is set up.
                    this._baseAndSuffixSectionLength = this.BaseSectionLength + this.SuffixSectionLength;
                }
                return this._baseAndSuffixSectionLength;
            }
        }

        /// <summary>
        /// Gets the base part of the account segment section length.
        /// </summary>
        public int BaseSectionLength
        {
            get
            {
                if (_baseSectionLength < 0)
                {
                    // The section codes run from 1 to 5: codes 1 to 3 are the A, B and C prefixes,
                    // 4 is the base and 5 is the suffix.
                    _baseSectionLength = this.GetSectionLength(4);
                }
                return _baseSectionLength;
            }
        }

        /// <summary>
        /// Gets the combined prefix segment section length.
        /// </summary>
        public int FullPrefixSectionLength
        {
            get
            {
                if (_fullPrefixSectionLength < 0)
                {
                    // The full prefix is currently the same value as the combined A, B and C
                    // length.
                    _fullPrefixSectionLength = this.PrefixABCSectionLength;
                }
                return _fullPrefixSectionLength;
            }
        }

        /// <summary>
        /// Gets the combined ABC prefix segment section length.
        /// </summary>
        public int PrefixABCSectionLength
        {
            get
            {
                if (_prefixABCSectionLength < 0)
                {
                    // For example, prefix sections of 2, 3 and 1 give 6.
                    this._prefixABCSectionLength = this.PrefixASectionLength + this.PrefixBSectionLength + this.PrefixCSectionLength;
                }
                return this._prefixABCSectionLength;
            }
        }

        /// <summary>
        /// Gets the combined AB prefix segment section length.
        /// </summary>
        public int PrefixABSectionLength
        {
            get
            {
                if (_prefixABSectionLength < 0)
                {
                    this._prefixABSectionLength = this.PrefixASectionLength + this.PrefixBSectionLength;
                }
                return this._prefixABSectionLength;
            }
        }

        /// <summary>
        /// Gets the 'A' prefix segment section length.
        /// </summary>
        public int PrefixASectionLength
        {
            get
            {
                if (_prefixASectionLength < 0)
                {
                    _prefixASectionLength = this.GetSectionLength(1);
                }
                return _prefixASectionLength;
            }
        }

        /// <summary>
        /// Gets the combined BC prefix segment section length.
        /// </summary>
        public int PrefixBCSectionLength
        {
            get
            {
                if (_prefixBCSectionLength < 0)
                {
                    this._prefixBCSectionLength = this.PrefixBSectionLength + this.PrefixCSectionLength;
                }
                return this._prefixBCSectionLength;
            }
        }

        /// <summary>
        /// Gets the 'B' prefix segment section length.
        /// </summary>
        public int PrefixBSectionLength
        {
            get
            {
                if (_prefixBSectionLength < 0)
                {
                    _prefixBSectionLength = this.GetSectionLength(2);
                }
                return this._prefixBSectionLength;
            }
        }

        /// <summary>
        /// Gets the 'C' part of the delimited section length.
        /// </summary>
        public int PrefixCSectionLength
        {
            get
            {
                if (_prefixCSectionLength < 0)
                {
                    _prefixCSectionLength = this.GetSectionLength(3);
                }
                return this._prefixCSectionLength;
            }
        }

        /// <summary>
        /// Gets the suffix part of the account segment section length.
        /// </summary>
        public int SuffixSectionLength
        {
            get
            {
                if (_suffixSectionLength < 0)
                {
                    _suffixSectionLength = this.GetSectionLength(5);
                }
                return this._suffixSectionLength;
            }
        }

        /// <summary>
        /// Gets the section length.
        /// </summary>
        /// <param name="sectionCode">The section code.</param>
        /// <returns>length</returns>
        private int GetSectionLength(int sectionCode)
        {
            // Every section length is read from the G_L_ACCOUNT format item. A negative result is
            // never cached, so it is requested again on the next read.
            return _formattingService.GetSectionLength((int)Sage.Formatting.FormattingItemCode.G_L_ACCOUNT, sectionCode);
        }
    }
}
