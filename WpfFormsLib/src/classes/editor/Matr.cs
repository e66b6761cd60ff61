/*
 * Holds a grid of cell strings taken from XML section documents and compares or combines such
 * grids cell by cell. The main initializer follows a fixed order. It maps marker symbols, picks
 * the current or previous-period document set, and strips leading zeros from the code attributes.
 * It then splits the bracketed address into parts and expands ranges and wildcards. Finally it
 * reads the matching row and col elements and turns blank or non-numeric cells into "0". The
 * address parts, spec string and grid are shared by the later members. Dimension is recomputed
 * from the grid's shape on every access, so comparisons and arithmetic always follow the grid's
 * current contents.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using CommonLib.util;

namespace WpfFormsLib.classes.editor {
    public class Matr {
        /// <summary>
        /// Outer list is rows and inner lists are cells. Shape checks read only the first row's
        /// length, so every row is expected to be as long as the first.
        /// </summary>
        protected List<List<string>> listRows;

        /// <summary>
        /// Set only by the main initializer when the address holds the '◙' marker; it then makes
        /// the previous-period documents the source.
        /// </summary>
        private bool lastPeriod = false;

        /// <summary>
        /// Set by MatrInitWithEmpty and read through ScalarAndEmpty to tell an empty placeholder
        /// from a real one-cell value.
        /// </summary>
        bool isWasntData = false;

        /// <summary>
        /// True when the address has more than three parts, that is, when at least one spec filter
        /// follows section, rows and columns.
        /// </summary>
        private bool hasSpec = false;

        /// <summary>
        /// Documents indexed by section number minus one; the address's first part selects one of
        /// them.
        /// </summary>
        private List<XmlDocument> list;

        /// <summary>
        /// Address parts after normalization: [0] section number, [1] comma-joined row codes, [2]
        /// comma-joined column codes, [3] to [5] optional spec filters. Stays null unless the XML
        /// initializer or setSarr sets it.
        /// </summary>
        string[] sarr = null;
        /// <summary>
        /// Spec parts are appended here with no separator, so "[1][5][2][A][B]" gives "AB".
        /// </summary>
        string specString = "";

        /// <summary>
        /// A public parameterless constructor is needed because result and operand matrices are
        /// made with Activator.CreateInstance(GetType()), which builds the caller's runtime
        /// subclass.
        /// </summary>
        public Matr() {
        }



        /// <summary>
        /// Message prefix used by compareObjects when a non-scalar matrix meets a non-matrix
        /// operand.
        /// </summary>
        private const string NON_SOVP = "Не совпадают размерности операндов ";


        /// <summary>
        /// Trace: "[1][01♦03][2]" becomes "[1][01-03][2]", splits into "1", "01-03" and "2", and
        /// the range expands to "01,2,03". createMatrix strips the leading zeros, reads column 2 of
        /// rows 1, 2 and 3, and returns a 3x1 vertical grid.
        /// </summary>
        public void MatrInit(
                List<XmlDocument> list1,
                List<XmlDocument> listOld, string s ) {
            

            // Lets the address carry '♦', '♥' and '♣' in place of the range dash, the wildcard
            // star and the list comma that the parsing below looks for.
            s = s.Replace( '♦', '-' ).Replace( '♥', '*' ).Replace( '♣', ',' );
            s = s.Trim();
            // Assigned before the marker check so that the current set is used whenever no marker
            // is present.
            list = list1;

            // The '◙' marker selects previous-period data. It is tested before the trim below,
            // which strips the marker from the ends of the string.
            if ( s.Contains( '◙'.ToString() ) ) {
                lastPeriod = true;
                // A previous-period reference without a previous-period document set is an error
                // rather than a silent fallback.
                if ( listOld == null ) throw new Exception( "Не задан набор значений предыдущего периода!" );
            }
            if ( lastPeriod )
                list = listOld;
            // Codes are normalized on the documents selected above, the previous period's too.
            normalizeCodes();
            // Trim removes '{', '}' and '◙' only at the two ends; the square brackets are dropped
            // later by the split.
            string trimString = '{' + "}" + '◙'.ToString();
            s = s.Trim( trimString.ToCharArray() );

            // Can throw ExceptionNotEnough when the section number is larger than the number of
            // selected documents.
            sarr = breakAndNormalize( s, list );

            // Parts past index 5 are ignored both here and by createMatrix.
            hasSpec = sarr.Length > 3;
            if ( hasSpec ) {
                specString += sarr[ 3 ];
                if ( sarr.Length > 4 ) specString += sarr[ 4 ];
                if ( sarr.Length > 5 ) specString += sarr[ 5 ];
            }
            // Reads the list and sarr fields, so it must run after both are set above.
            listRows = createMatrix();

            // Runs last so every cell read from XML is already in the grid.
            setZeroesToNulls();
        }

        /// <summary>
        /// Replaces every blank cell or cell that doesn't parse with "0". Parsable cells keep their
        /// original text; rounding is used only as a parse test. Examples: "" gives "0", "abc"
        /// gives "0", "1.234" stays "1.234".
        /// </summary>
        protected virtual void setZeroesToNulls() {
            // Changing cells during the walk works because processRow indexes the list with a for
            // loop instead of enumerating it.
            processEveryElem( ( s1, r, c ) => {
                if ( string.IsNullOrWhiteSpace( s1 ) ) setValue( r, c, "0" );
                else {
                    if ( !getDoubleWithPrecision( s1 ).HasValue )
                        setValue( r, c, "0" );
                }
            }
                );
        }



        /// <summary>
        /// Builds a grid with the same row and cell counts as listRows1, with every cell set to
        /// val; values from listRows1 are not copied. Used to broadcast a number to a matrix's
        /// shape and to make blank result grids.
        /// </summary>
        public void MatrInit( List<List<string>> listRows1, string val ) {
            listRows = new List<List<string>>();
            for ( int i = 0; i < listRows1.Count; i++ ) {

                List<string> lnew = new List<string>();

                for ( int j = 0; j < listRows1[ i ].Count; j++ ) {
                    lnew.Add( val );
                }
                listRows.Add( lnew );
            }
        }



        /// <summary>
        /// Joins the address parts with "; " for inspection and returns a fixed text when no
        /// address has been parsed.
        /// </summary>
        public string ChainAll {
            get {
                if ( sarr == null ) return "no sarr";
                string s = string.Join( "; ", sarr );
                return s;
            }
        }

        public void MatrInit( double d ) {
            // double.ToString uses the current culture, so the stored text follows its decimal
            // separator.
            createWithOneCell( d.ToString() );
        }
        /// <summary>
        /// One blank cell plus the flag, so ScalarAndEmpty reports true afterwards.
        /// </summary>
        public void MatrInitWithEmpty() {
            MatrInit( "" );
            IsWasntData = true;
        }

        public bool IsWasntData {
            get { return isWasntData; }
            set { isWasntData = value; }
        }

        public void MatrInit( string d ) {
            createWithOneCell( d );
        }

        /// <summary>
        /// Replaces only the grid; address parts, spec string and flags keep their earlier values.
        /// </summary>
        private void createWithOneCell( string s ) {
            listRows = new List<List<string>>();
            listRows.Add( new List<string> { s } );
        }

        /// <summary>
        /// getOneValue returns "" when out of range, so an empty grid also yields "NULL" instead of
        /// throwing.
        /// </summary>
        public string ScalarValue {
            get {
                var s = getOneValue( 0, 0 );
                if ( string.IsNullOrWhiteSpace( s ) ) s = "NULL";
                return s;
            }
        }

        /// <summary>
        /// An empty grid counts as all null. Any non-blank cell, "0" included, makes the result
        /// false.
        /// </summary>
        public virtual bool isAllNull() {
            if ( listRows.Count == 0 ) return true;
            bool res = true;
            processEveryElem( ( s, r, c ) => {
                if ( !string.IsNullOrWhiteSpace( s ) ) res = false;

            } );
            return res;
        }



        /// <summary>
        /// With isRow the given list becomes the single row as the same list object. Otherwise each
        /// item becomes its own one-cell row, giving a vertical grid.
        /// </summary>
        public void MatrInit( List<string> list1, bool isRow ) {
            listRows = new List<List<string>>();
            if ( isRow ) {
                listRows.Add( list1 );
            } else {
                foreach ( var s1 in list1 ) {
                    var q = new List<string>();
                    q.Add( s1 );
                    listRows.Add( q );

                }
            }
        }


        /// <summary>
        /// Rebuilds the address with each normalized part in brackets. With matching documents,
        /// "[1][01-03][2]" becomes "[1][01,2,03][2]", and "*" parts are replaced by the codes
        /// found.
        /// </summary>
        public static string getPackedNormalized( string s, List<XmlDocument> list ) {
            string[] sarr2 = breakAndNormalize( s, list );
            List<string> l = new List<string>( sarr2 );
            string[] sarrPack =
                    l.Select( a1 => ( "[" + a1 + "]" ) ).ToArray();
            string res = string.Join( "", sarrPack );
            return res;
        }

        /// <summary>
        /// Splitting on both bracket characters while dropping empty entries turns "[1][2][3]" into
        /// three parts. At least three parts are needed, and the first must parse as an int, for
        /// getNormalizedIndices to run.
        /// </summary>
        public static string[] breakAndNormalize( string s, List<XmlDocument> list ) {

            string[] sarr = s.Split( "[]".ToCharArray(), StringSplitOptions.RemoveEmptyEntries );
            sarr = getNormalizedIndices( sarr, list );
            return sarr;
        }




        /// <summary>
        /// Calls act once per cell with the cell text and its column index, in column order.
        /// </summary>
        private void processRow( List<string> listCells, Action<string, int> act ) {// act - index of column as param
            for ( int c = 0; c < listCells.Count; c++ ) {
                act( listCells[ c ], c );
            }
        }

        /// <summary>
        /// Walks the grid row by row. The row index captured by the inner lambda is correct because
        /// each callback runs before the loop advances.
        /// </summary>
        public void processEveryElem( Action<string, int, int> act ) {
            for ( int rr = 0; rr < listRows.Count; rr++ ) {
                var listCells = listRows[ rr ];
                processRow( listCells, ( s, c ) => {
                    act( s, rr, c );
                } );
            }
        }

        /// <summary>
        /// The extra argument is the cell parsed and rounded to 2 decimals, or null when it doesn't
        /// parse.
        /// </summary>
        public void processEveryElemWithDoublePrecision( Action<string, int, int, double?> act ) {
            processEveryElem( ( s, r, c ) => {
                double? d1 = getDoubleWithPrecision( s );
                act( s, r, c, d1 );
            }
            );
        }
        /// <summary>
        /// Throws when r or c is outside the grid; it never grows the grid.
        /// </summary>
        public void setValue( int r, int c, string val ) {
            var l22 = listRows[ r ];
            l22[ c ] = val;
        }

        /// <summary>
        /// Copies column c from every row and throws if any row is shorter than c+1.
        /// </summary>
        public List<string> getVerticalValues( int c ) {
            List<string> li = new List<string>();
            foreach ( List<string> liItem in listRows ) {
                li.Add( liItem[ c ] );
            }
            return li;
        }
        /// <summary>
        /// Returns the live row list, so changing it changes the grid.
        /// </summary>
        public List<string> getHorValues( int r ) {
            List<string> li = listRows[ r ];
            return li;
        }
        /// <summary>
        /// Unlike getOneValue, this throws on an empty grid.
        /// </summary>
        public string getScalarValue() {
            string s = listRows[ 0 ][ 0 ];
            return s;
        }

        /// <summary>
        /// obj may be a Matr or a double; a double is spread over this grid's shape by
        /// getMatrSecond. Only the first row or first column is compared, after rounding to pre
        /// digits.
        /// </summary>
        public bool GraterOrEqual( object obj, byte pre, double fault1 ) {
            var me1 = getMatrSecond( obj );
            checkDimensions( me1 );
            bool b = compare1( me1, pre, ( s1, s2, d1, d2 ) => {
                return d1 >= d2;
            } );
            return b;
        }

        /// <summary>
        /// Strictly greater on every compared cell, after rounding to pre digits.
        /// </summary>
        public bool Greater( object obj, byte pre, double fault1 ) {
            var me1 = getMatrSecond( obj );
            checkDimensions( me1 );
            bool b = compare1( me1, pre, ( s1, s2, d1, d2 ) => {
                return d1 > d2;
            } );
            return b;
        }

        /// <summary>
        /// Strictly less on every compared cell, after rounding to pre digits.
        /// </summary>
        public bool Lesser( object obj, byte pre, double fault1 ) {
            var me1 = getMatrSecond( obj );
            checkDimensions( me1 );
            bool b = compare1( me1, pre, ( s1, s2, d1, d2 ) => {
                return d1 < d2;
            } );
            return b;
        }

        /// <summary>
        /// With a nonzero f the test passes if it holds against any of d2-f, d2 or d2+f. For &lt;=
        /// with d1=5, d2=4.5 and f=0.5, the tests are 5&lt;=4 false, 5&lt;=4.5 false and 5&lt;=5
        /// true, so the result is true.
        /// </summary>
        protected bool procFault( double d1, double d2, double f, Func<double, double, bool> act ) {
            if ( f == 0 ) {
                bool b1 = act( d1, d2 );
                return b1;
            }
            double[] l = new double[] { d2 - f, d2, d2 + f };
            for ( int i = 0; i < l.Length; i++ ) {
                bool b1 = act( d1, l[ i ] );
                if ( b1 ) return true;
            }
            return false;
        }
        /// <summary>
        /// The only comparison here that passes fault1 on as a tolerance through procFault.
        /// </summary>
        public bool LesserOrEqual( object obj, byte pre, double fault1 ) {
            var me1 = getMatrSecond( obj );
            checkDimensions( me1 );
            bool b = compare1( me1, pre, ( s1, s2, d1, d2 ) => {
                var b1 = procFault( d1, d2, fault1, ( dd1, dd2 ) => {
                    return dd1 <= dd2;
                } );
                return b1;
            } );
            return b;
        }

        /// <summary>
        /// Exact equality after rounding both sides to pre digits; with pre 2, "1.004" and "1.0"
        /// both round to 1.0 and compare equal.
        /// </summary>
        public bool Equals1( object obj, byte pre, double fault1 ) {
            var me = getMatrSecond( obj );
            checkDimensions( me );
            bool b = compare1( me, pre, ( s1, s2, d1, d2 ) => {

                bool b1 = ( d1 == d2 );
                return b1;
            } );
            return b;
        }


        /// <summary>
        /// A horizontal grid compares its first row; every other shape compares its first column,
        /// so a 2D grid is checked on column 0 only. Both lists run to the longer length, and a
        /// missing entry counts as "". An empty pair of lists returns true.
        /// </summary>
        protected virtual bool compare1( Matr m2, byte pre1,
                Func<string, string, double, double, bool> compareStrings ) {
            List<string> list1, list2;
            if ( Dimension == Dimensions.Dim1Hor ) {
                list1 = getHorValues( 0 );
                list2 = m2.getHorValues( 0 );
            } else {
                list1 = getVerticalValues( 0 );
                list2 = m2.getVerticalValues( 0 );
            }

            int maxCount;
            // maxCount ends up as the larger of the two counts.
            if ( list1.Count > list2.Count ) maxCount = list1.Count;
            else if ( list2.Count > list1.Count ) maxCount = list2.Count;
            else maxCount = list1.Count;
            for ( int i = 0; i < maxCount; i++ ) {
                string s1 = getValByIndex( list1, i );
                string s2 = getValByIndex( list2, i );

                bool sEmpty1 = string.IsNullOrWhiteSpace( s1 );
                bool sEmpty2 = string.IsNullOrWhiteSpace( s2 );
                // Exactly one blank side fails the whole comparison at once.
                if ( sEmpty1 && !sEmpty2 || sEmpty2 && !sEmpty1 ) return false;
                double? d1 = getDoubleWithPrecision( s1, pre1 );
                double? d2 = getDoubleWithPrecision( s2, pre1 );
                if ( !d1.HasValue && d2.HasValue ||
                        !d2.HasValue && d1.HasValue ) {

                    return false;
                }
                // Two values that both fail to parse also fail, so non-numeric text never compares
                // equal to itself.
                if ( !d1.HasValue || !d2.HasValue ) return false;

                // The predicate sees the raw strings and the rounded numbers, and the first false
                // stops the loop.
                bool b = compareStrings( s1, s2, d1.Value, d2.Value );
                if ( !b ) return false;
            }
            return true;
        }
        /// <summary>
        /// Indexes past the end read as "", which lets compare1 pad the shorter list.
        /// </summary>
        protected string getValByIndex( List<string> list, int i ) {
            if ( i > list.Count - 1 ) return "";
            return list[ i ];
        }

        /// <summary>
        /// Reads one cell, with "" for positions past the end, and parses it rounded to 2 decimals.
        /// </summary>
        public double? getDoubleWithPrecision( int r, int c ) {
            string val = getOneValue( r, c );
            return getDoubleWithPrecision( val );
        }

        /// <summary>
        /// True only for text that starts with '-' after trimming and parses as a number: "-5" is
        /// true, while "5" and "-x" are false.
        /// </summary>
        public static bool IsSimplyNegativeDouble( string s ) {
            s = s.Trim();
            if ( !s.StartsWith( "-" ) ) return false;
            return getDoubleWithPrecision( s ).HasValue;
        }

        /// <summary>
        /// Rounds with Math.Round(double, int) and its default midpoint rule; for example, "1.237"
        /// gives 1.24. Null passes through unrounded.
        /// </summary>
        public static double? getDoubleWithPrecision( string s, byte pre = 2 ) {
            var d = CommonUtils.getDoubleOrNull( s );
            if ( d.HasValue ) {
                d = Math.Round( d.Value, pre );
            }
            return d;
        }

        /// <summary>
        /// Works only on a one-cell grid. A blank cell counts as "0", and obj must be a boxed
        /// double for the cast to succeed.
        /// </summary>
        private void getPairDouble( object obj, out double d1, out double d2 ) {
            if ( Dimension != Dimensions.Scalar )
                throw new Exception( string.Format( "Сравнивать объек типа double можно только со скалярной матрицей" ) );
            string val = getScalarValue();
            if ( val == "" ) val = "0";
            d1 = getDouble( val );
            d2 = (double) obj;
        }

        /// <summary>
        /// A double becomes a new instance of this runtime type with this grid's shape and the
        /// number's text in every cell; a 2x3 grid compared with 5.0 gets a 2x3 grid of "5". Types
        /// other than Matr or double throw.
        /// </summary>
        private Matr getMatrSecond( object obj ) {
            Matr boolMatr;
            if ( obj is Matr ) boolMatr = obj as Matr;

            else if ( obj is double ) {
                boolMatr = (Matr) Activator.CreateInstance( GetType() );
                boolMatr.MatrInit( listRows, ( (double) obj ).ToString() );
            } else
                throw new Exception(
                        string.Format( "Попытка сравнить объект {0} с несопоставимым объектом типа {1}",
                        typeof( Matr ).Name, obj.GetType().Name
                ) );
            return boolMatr;
        }

        /// <summary>
        /// True when exactly one of the two is two-dimensional.
        /// </summary>
        public static bool IsOneOfTwoMatrix2Dim( Matr m, Matr m1 ) {
            bool b1 = m.Dimension == Dimensions.Dim2 && m1.Dimension != Dimensions.Dim2;
            bool b2 = m1.Dimension == Dimensions.Dim2 && m.Dimension != Dimensions.Dim2;
            return b1 || b2;
        }

        /// <summary>
        /// Only the dimension kind is compared, not the lengths: a 1x3 and a 1x5 both pass as
        /// horizontal, and compare1 then pads the shorter one.
        /// </summary>
        protected void checkDimensions( Matr m2 ) {
            if ( Dimension != m2.Dimension )
                throw new Exception( "нельзя сравнивать размерности " + Dimension + " и " + m2.Dimension );
        }

        /// <summary>
        /// Reads the first row directly, so it throws on an empty grid.
        /// </summary>
        public override string ToString() {
            string cValue = getOneValue( 0, 0 );
            return GetType().Name + string.Format( ", Dims: {0}, rows: {1}, cols: {2}, Scalar: {3}, isConstant: {4}, AVal: {5}", Dimension,
                listRows.Count, listRows[ 0 ].Count, cValue, IsConstant, AValues );
        }
        public List<List<string>> getListRows() {
            return listRows;
        }

        public int CountRows { get { return listRows.Count; } }
        /// <summary>
        /// Length of the first row, or 0 when there are no rows.
        /// </summary>
        public int CountCols {
            get {
                if ( CountRows == 0 ) return 0;
                return listRows[ 0 ].Count;
            }
        }
        public bool HasSpec {
            get { return hasSpec; }
            set { hasSpec = value; }
        }

        /// <summary>
        /// The spec flag counts only for one-dimensional grids and is false for scalar and 2D
        /// shapes.
        /// </summary>
        public bool LineDimWithSpec {
            get {
                if ( Dimension == Dimensions.Dim1Hor || Dimension == Dimensions.Dim1Vert ) {
                    return hasSpec;
                }
                return false;
            }
        }
        /// <summary>
        /// Scalar is 1x1, Dim1Hor is 1xN, Dim1Vert is Nx1 and Dim2 is anything larger. An empty
        /// grid throws on the first-row access, and a zero-length first row falls through to the
        /// explicit exception.
        /// </summary>
        public Dimensions getDimension() {
            var l = listRows[ 0 ];
            int cCount = l.Count;
            int rCount = listRows.Count;
            if ( rCount == 1 && cCount == 1 ) {
                return Dimensions.Scalar;
            } else if ( rCount == 1 && cCount > 1 ) {
                return Dimensions.Dim1Hor;
            } else if ( rCount > 1 && cCount == 1 )
                return Dimensions.Dim1Vert;
            else if ( rCount > 1 && cCount > 1 )
                return Dimensions.Dim2;
            throw new Exception( "Невозможно определить размерность матрицы!" );
        }
        public Dimensions Dimension {
            get {
                return getDimension();
            }
        }


        public string[] getSarr() {
            return sarr;
        }

        /// <summary>
        /// Replaces the address parts used by ChainRows and ChainCols without rebuilding the grid.
        /// </summary>
        public void setSarr( string[] sarr1 ) {
            sarr = sarr1;
        }

        /// <summary>
        /// Positions past the last row or past that row's last cell give "" instead of throwing.
        /// </summary>
        public string getOneValue( int r, int c ) {
            if ( r > listRows.Count - 1 ) return "";
            List<string> l = listRows[ r ];
            if ( c > l.Count - 1 ) return "";
            string val = l[ c ];
            return val;
        }

        /// <summary>
        /// Row codes followed by "-" and the concatenated spec parts, such as "5-AB"; without specs
        /// it is just the row codes.
        /// </summary>
        public string ChainRowsWithSpecs {
            get {
                if ( !HasSpec ) return ChainRows;

                return ChainRows + "-" + specString;
            }

        }
        /// <summary>
        /// Normalized comma-joined row codes, read straight from sarr, which must already be set.
        /// </summary>
        public string ChainRows {
            get {
                return sarr[ 1 ];
            }
        }
        public string ChainCols {
            get {
                return sarr[ 2 ];
            }
        }
        /// <summary>
        /// Cells joined with "; " within a row and rows joined with CRLF.
        /// </summary>
        public string verbValues() {
            List<string> li = new List<string>();
            for ( int i = 0; i < listRows.Count; i++ ) {
                var strItem = string.Join( "; ", listRows[ i ].ToArray() );
                li.Add( strItem );

            }
            string res = string.Join( "\r\n", li.ToArray() );
            return res;
        }
        public static double getDouble( string s, bool zeroInsteadException = false ) {
            return CommonUtils.getDouble( s, zeroInsteadException );

        }
        public static double? getDoubleOrNull( string s ) {
            return CommonUtils.getDoubleOrNull( s );
        }
        /// <summary>
        /// Returns either a Matr or a boxed double, so callers must check the type. Both blank
        /// gives a blank scalar. With secondIfNull, a single blank counts as 0, as for + and -;
        /// otherwise the result is 0, as for * and /.
        /// </summary>
        protected object procScalar( Matr m, Func<double, double, double> calcResult,
                bool secondIfNull = true ) {
            string s1 = getOneValue( 0, 0 );
            string s2 = m.getOneValue( 0, 0 );
            double? val1 = getDoubleOrNull( s1 );
            double? val2 = getDoubleOrNull( s2 );
            // Both sides blank: a new one-cell instance with a blank value is returned.
            if ( val1 == null && val2 == null ) {
                var mm = getMatrCurr();
                mm.MatrInit( this.listRows, "" );
                mm.setValue( 0, 0, "" );
                return mm;
            } else if ( val1 == null ) {
                // Example for subtraction: blank minus 7 gives -7 as a boxed double rather than a
                // Matr.
                if ( secondIfNull ) return calcResult( 0, val2.Value );
                else {
                    return (double) 0;
                }
            } else if ( val2 == null ) {
                if ( secondIfNull ) return val1;
                else return (double) 0;
            } else {
                // Both numbers: for sum, 3 and 4 give a one-cell Matr holding "7".
                double d = calcResult( val1.Value, val2.Value );
                var mm = getMatrCurr();
                mm.MatrInit( d );
                return mm;
            }
        }

        /// <summary>
        /// New empty instance of the same runtime type, for example a subclass, so results keep the
        /// caller's type.
        /// </summary>
        private Matr getMatrCurr() {
            Matr mm1 = (Matr) Activator.CreateInstance( GetType() );
            return mm1;
        }
        /// <summary>
        /// Two scalars go through procScalar and may return a double; all other shape pairs are
        /// added cell by cell. In that case the shape comes from this grid and no dimension check
        /// is made.
        /// </summary>
        public object sumWith( Matr m ) {
            if ( Dimension == m.Dimension && m.Dimension == Dimensions.Scalar ) {
                return procScalar( m, ( da, db ) => { return da + db; } );
            }

            Matr m3;
            m3 = processNonScalar( m, ( d1, d2 ) => {
                double d3 = d1 + d2;
                return d3;
            } );
            return m3;
        }

        /// <summary>
        /// Passes secondIfNull as false, so a single blank scalar makes the product 0.
        /// </summary>
        public object mulWith( Matr m ) {
            if ( Dimension == m.Dimension && m.Dimension == Dimensions.Scalar ) {
                return procScalar( m, ( da, db ) => { return da * db; }, false );
            }

            Matr m3;
            m3 = processNonScalar( m, ( d1, d2 ) => {
                double d3 = d1 * d2;
                return d3;
            } );
            return m3;
        }

        /// <summary>
        /// The scalar path divides directly, so 6/0 gives Infinity under IEEE rules. The
        /// cell-by-cell path writes NaN for a zero divisor.
        /// </summary>
        public object divOn( Matr m ) {
            if ( Dimension == m.Dimension && m.Dimension == Dimensions.Scalar ) {
                return procScalar( m, ( da, db ) => { return da / db; }, false );
            }

            Matr m3;
            m3 = processNonScalar( m, ( d1, d2 ) => {
                if ( d2 == 0 ) return double.NaN;
                double d3 = d1 / d2;
                return d3;
            } );
            return m3;
        }
        
        /// <summary>
        /// A blank scalar counts as 0, so 10 minus blank returns 10 as a boxed double.
        /// </summary>
        public object minusWith( Matr m ) {
            if ( Dimension == m.Dimension && m.Dimension == Dimensions.Scalar ) {
                return procScalar( m, ( da, db ) => { return da - db; } );
            }

            Matr m3;
            m3 = processNonScalar( m, ( d1, d2 ) => {
                double d3 = d1 - d2;
                return d3;
            } );
            return m3;
        }

        /// <summary>
        /// The result takes this grid's shape with blank cells. A cell is filled only when both
        /// sides parse, and m's missing cells read as "". Example for a sum: [1, "x"] with [2, 3]
        /// gives ["3", ""]. Results are written with double.ToString.
        /// </summary>
        protected virtual Matr processNonScalar( Matr m, Func<double, double, double> getTird ) {
            Matr m3 = (Matr) Activator.CreateInstance( GetType() );
            m3.MatrInit( listRows, "" );

            processEveryElem( ( s, r, c ) => {
                string val1 = s;
                double? d1 = getDoubleOrNull( val1 );
                string val2 = m.getOneValue( r, c );
                double? d2 = getDoubleOrNull( val2 );
                if ( !d1.HasValue || !d2.HasValue )
                    return;
                double d3 = getTird( d1.Value, d2.Value );
                m3.setValue( r, c, d3.ToString() );
            } );
            return m3;
        }

        /// <summary>
        /// True only for a boxed int or double.
        /// </summary>
        private static bool IsDigitType( object o ) {
            if ( o is int ) return true;
            else if ( o is double ) return true;
            return false;
        }

        /// <summary>
        /// Returns at once when the first object is a double. It throws when a non-scalar matrix
        /// meets a non-matrix, or when two matrices differ in dimension kind.
        /// </summary>
        private static void compareObjects( object o1, object o2 ) {
            if ( o1 is double && o1 is double ) return;
            if ( ( o1 is Matr ) && !( o2 is Matr ) ) {
                var m = o1 as Matr;
                if ( m.Dimension != Dimensions.Scalar )
                    throw new Exception( NON_SOVP + m.verboseDimension + ", " + o2.GetType().Name );
            }
            if ( ( o2 is Matr ) && !( o1 is Matr ) ) {
                var m = o2 as Matr;
                if ( m.Dimension != Dimensions.Scalar )
                    throw new Exception( NON_SOVP + m.verboseDimension + ", " + o1.GetType().Name );
            }
            if ( ( o1 is Matr ) && ( o2 is Matr ) ) {
                var m1 = o1 as Matr;
                var m2 = o2 as Matr;
                if ( m1.Dimension != m2.Dimension )
                    throw new Exception( string.Format( "не совпадают размерности матриц: {0}, {1}",
                     m1.Dimension, m2.Dimension ) );
            }
        }

        public string verboseDimension { get { return Dimension.ToString(); } }

        /// <summary>
        /// Loads an inline sample and runs an XPath query that joins an attribute test with an
        /// or-group, the shape of filter getSpecXpath builds; the count stays local.
        /// </summary>
        private static void testXpath() {
            string x ="\r\n"+ "<a>" + "\r\n" +
                "<r b='1' />" + "\r\n" +
                "<r b='2' c='1' />" + "\r\n" +
                "<r b='2' c='2' />" + "\r\n" +
                "<r b='2' c='3' />" + "\r\n" +
                "<r b='3' />" + "\r\n" +
                "<r x='test' />" + "\r\n" +
                "<r y='test' />" + "\r\n" +
                "</a>"+"\r\n";
            var doc = new XmlDocument();
            doc.LoadXml( x );
            var ns= doc.DocumentElement.SelectNodes( "r[@b='2'           and         (@c='2' or @c='3') ]" );
            int count1 = ns.Count;
        }


        /// <summary>
        /// Reads the document list and address parts from the fields set by the main initializer.
        /// </summary>
        private List<List<string>> createMatrix() {
            List<List<string>> l9 = createMatrix( list, sarr );
            return l9;
        }

        private static string getSpecXpath( string s, int num ) {
            if ( s.Contains( "-" ) ) throw new Exception( "Специфика не может содержать диапазона (это не числа а любые строки): " + s );
            s = s.Trim();
            if ( s == "*" )
                return "";
            string specToSearch = "@s" + num;

            string[] sarr1 = s.Split( new char[] { ',' } );
            string[] specarr = sarr1.Select( sp => specToSearch + "='" + sp + "'" ).ToArray();
            string joined = string.Join( " or ", specarr );
            var res = " and ( " + joined + " ) ";

            return res;
        }

        /// <summary>
        /// Changes the caller's documents in place, so later lookups by code match addresses whose
        /// zeros were also stripped.
        /// </summary>
        private void normalizeCodes() {
            foreach ( var docItem in list ) {
                var nodeSec = docItem.DocumentElement;
                normOneDoc( nodeSec );
            }
        }

        /// <summary>
        /// Covers only the root's direct children and their col children; deeper nodes keep their
        /// codes.
        /// </summary>
        public static void normOneDoc( XmlNode nodeSec ) {
            foreach ( XmlNode nodeItem in nodeSec.ChildNodes ) {
                substAtr( nodeItem );

                var ns = nodeItem.SelectNodes( "col" );
                foreach ( XmlNode nsItem in ns ) {
                    substAtr( nsItem );
                }
            }
        }

        private static void substAtr( XmlNode node1 ) {
            XmlAttribute att = node1.Attributes[ "code" ];
            if ( att == null ) throw new Exception( @"в узле " + node1.Name + @" не найден обязательный атрибут code!" );
            // "007" becomes "7", and an all-zero code such as "0" becomes "".
            att.Value = att.Value.TrimStart( new char[] { '0' } );
        }

        /// <summary>
        /// Builds a one-section sample with three rows of four columns, where the first row code
        /// carries a non-numeric suffix.
        /// </summary>
        private static XmlDocument getSpecificDoc() {
            string xml =
                @"
<section code=""1"">

    <row code=""01test"">
        <col code=""1""></col>
        <col code=""2""></col>
        <col code=""3""></col>
        <col code=""4""></col>
    </row>

<row code=""02"">
    <col code=""1""></col>
    <col code=""2""></col>
    <col code=""3""></col>
    <col code=""4""></col>
</row>

<row code=""03"">
    <col code=""1""></col>
    <col code=""2""></col>
    <col code=""3""></col>
    <col code=""4""></col>
</row>



</section>";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml( xml );
            return doc;
        }
        /// <summary>
        /// Expands each "A-B" into A, the integers between and B. "1,3-6,9" gives sBefore "3" and
        /// sPosle "6", inserts 4 and 5, and yields "1,3,4,5,6,9". The loop repeats until no dash
        /// remains.
        /// </summary>
        private static string replaceMinus( string s ) {
            int iMinusPos = s.IndexOf( "-" );
            while ( iMinusPos != -1 ) {
                string sBefore = "";
                for ( int i = iMinusPos - 1; i > -1; i-- ) {
                    char c = s[ i ];
                    if ( c == ',' ) {
                        break;
                    } else sBefore = c + sBefore;
                }
                sBefore = sBefore.Trim();

                string sPosle = "";
                for ( int i = iMinusPos + 1; i < s.Length; i++ ) {
                    char c = s[ i ];
                    if ( c == ',' ) {
                        break;
                    } else sPosle = sPosle + c;
                }
                sPosle = sPosle.Trim();


                // Both ends must parse as ints, so a non-numeric code beside a dash throws
                // FormatException. When B is at most A+1 nothing is inserted, so "5-3" becomes
                // "5,3".
                int A = int.Parse( sBefore );
                int B = int.Parse( sPosle );
                var li1 = new List<string>();
                for ( int i = A + 1; i < B; i++ ) {
                    li1.Add( i.ToString() );
                }


                string str1 = s.Substring( 0, iMinusPos );
                string str2 = s.Substring( iMinusPos + 1 );
                // The endpoints are kept where they stand on both sides of the inserted list.
                li1.Insert( 0, str1 );
                li1.Add( str2 );
                string s2 = string.Join( ",", li1.ToArray() );


                s = s2;
                iMinusPos = s.IndexOf( "-" );
            }

            return s;
        }

        /// <summary>
        /// Changes the given array in place and returns it. The section number is 1-based, and
        /// ranges are expanded before the wildcard checks.
        /// </summary>
        private static string[] getNormalizedIndices( string[] sarr, List<XmlDocument> list ) {
            int iSec = int.Parse( sarr[ 0 ] ) - 1;
            if ( iSec > list.Count - 1 ) {
                // Raised when the section number is larger than the number of documents.
                throw new ExceptionNotEnough();
            }
            XmlDocument doc = list[ iSec ];

            if ( sarr[ 1 ].Contains( "-" ) ) sarr[ 1 ] = replaceMinus( sarr[ 1 ] );
            if ( sarr[ 2 ].Contains( "-" ) ) sarr[ 2 ] = replaceMinus( sarr[ 2 ] );

            if ( sarr[ 1 ].Trim() == "*" ) {
                var l22 = doc.DocumentElement.SelectNodes( "row" );
                if ( l22.Count == 0 ) throw new Exception( "Не найдено ни одного ряда в разделе " + sarr[ 0 ] );
                // A "*" row part becomes every row code in the section, with zeros stripped and
                // duplicates dropped, in document order.
                List<string> li = getCodes( l22 );
                sarr[ 1 ] = string.Join( ",", li.ToArray() );
            }
            // A "*" column part becomes the union of col codes over all rows, in order of first
            // appearance.
            if ( sarr[ 2 ] == "*" ) {
                var l22 = doc.DocumentElement.SelectNodes( "row" );
                if ( l22.Count == 0 ) throw new Exception( "нет ни одной строки в таблице" );
                List<string> li = new List<string>();
                foreach ( XmlNode node1 in l22 ) {
                    var l12 = node1.SelectNodes( "col" );
                    List<string> li2 = getCodes( l12 );
                    foreach ( string s2 in li2 ) {
                        if ( !li.Contains( s2 ) ) li.Add( s2 );
                    }
                }
                sarr[ 2 ] = string.Join( ",", li.ToArray() );
            }
            return sarr;
        }

        /// <summary>
        /// Strips leading zeros, drops repeats and keeps the order of first appearance; a node
        /// without a code attribute throws.
        /// </summary>
        private static List<string> getCodes( XmlNodeList nodes1 ) {
            List<string> li1 = new List<string>();
            foreach ( XmlNode node1 in nodes1 ) {
                var attr = node1.Attributes[ "code" ];
                if ( attr == null ) throw new Exception( "не найден атрибут code в узле " + node1.Name );
                string val = attr.Value.TrimStart( new char[] { '0' } );
                if ( !li1.Contains( val ) ) li1.Add( val );
            }
            return li1;
        }

        /// <summary>
        /// A null filter, or a row without that attribute, matches. "*" matches any present value
        /// and a blank row value fails. A dash sends the check to checkRange. Otherwise the
        /// comma-separated items are compared case-insensitively, so "a,B" matches "A".
        /// </summary>
        private static bool isSpecMatch( string specToSearch, string specName, XmlNode nodeRow ) {
            if ( specToSearch != null && nodeRow.Attributes[ specName ] != null ) {
                string specReal = nodeRow.Attributes[ specName ].Value;

                if ( specToSearch == "*" ) return true;
                else if ( string.IsNullOrWhiteSpace( specReal ) ) return false;
                else if ( specToSearch.Contains( "-" ) ) {

                    bool res = WpfFormsLib.forms.generic_rosstat.checkRange( specToSearch, specReal );
                    return res;
                } else {
                    string[] sarr;
                    if ( specToSearch.Contains( "," ) ) {
                        sarr = specToSearch.Split( new char[] { ',' } );
                    } else sarr = new string[] { specToSearch };
                    foreach ( string specItemCan in sarr ) {
                        if ( specItemCan.ToUpper() == specReal.ToUpper() ) return true;
                    }
                    return false;
                }
            } else return true;
        }

        /// <summary>
        /// For each requested row code in order, every row element with that code that passes the
        /// spec filters adds one grid row. A code shared by rows with different specs therefore
        /// yields several grid rows, and an absent code yields none. Each grid row holds the
        /// requested columns in order, with "" for a missing col.
        /// </summary>
        public static List<List<string>> createMatrix( List<XmlDocument> listInner, string[] sarr1 ) {
            List<List<string>> l11 = new List<List<string>>();
            XmlDocument doc = listInner[ int.Parse( sarr1[ 0 ] ) - 1 ];
            string sRows = sarr1[ 1 ];
            string[] tarrRows = sRows.Split( new char[] { ',' } );
            string sCols = sarr1[ 2 ];
            string[] tarrCols = sCols.Split( new char[] { ',' } );

            string specXPath1 = null;
            string specXPath2 = null;
            string specXPath3 = null;
            if ( sarr1.Length > 3 ) {
                specXPath1 = sarr1[ 3 ];
            }
            if ( sarr1.Length > 4 ) {
                specXPath2 = sarr1[ 4 ];
            }
            if ( sarr1.Length > 5 ) {
                specXPath3 = sarr1[ 5 ];
            }
            foreach ( var tarrRow in tarrRows ) {
                string row = tarrRow.TrimStart( new char[] { '0' } );
                string path = string.Format( "row[@code='{0}']", row );
                var nss = doc.DocumentElement.SelectNodes( path );
                List<XmlNode> retNodes = new List<XmlNode>();
                foreach ( XmlNode node in nss ) {
                    // Filtering runs only when spec parts exist. Missing spec parts stay null, and
                    // isSpecMatch treats null as a match.
                    if ( sarr1.Length > 3 ) {
                        bool match1 = isSpecMatch( specXPath1, "s1", node );
                        bool match2 = isSpecMatch( specXPath2, "s2", node );
                        bool match3 = isSpecMatch( specXPath3, "s3", node );

                        // All three spec checks must hold for the row to be kept.
                        if ( match1 && match2 != false && match3 ) {
                            retNodes.Add( node );
                        }
                    } else retNodes.Add( node );
                }
                foreach ( XmlNode nsItem in retNodes ) {
                    List<string> l2 = new List<string>();
                    foreach ( string col in tarrCols ) {

                        string col1 = col.TrimStart( new char[] { '0' } );
                        var n1 = nsItem.SelectSingleNode( string.Format( "col[@code='{0}']", col1.TrimStart( new char[] { '0' } ) ) );
                        if ( n1 != null ) {
                            l2.Add( n1.InnerText );
                        } else {
                            l2.Add( "" );
                        }
                    }
                    if ( l2.Count > 0 ) l11.Add( l2 );
                }
            }
            return l11;
        }
       




        /// <summary>
        /// Puts the spec filters into the row XPath instead of calling isSpecMatch. Spec values
        /// match exactly and case-sensitively, and ranges throw. Missing col cells are skipped
        /// rather than filled with "", so rows can come out shorter.
        /// </summary>
        public static List<List<string>> createMatrixOld( List<XmlDocument> listInner, string[] sarr1 ) {
            List<List<string>> l11 = new List<List<string>>();
            XmlDocument doc = listInner[ int.Parse( sarr1[ 0 ] ) - 1 ];
            string sRows = sarr1[ 1 ];
            string[] tarrRows = sRows.Split( new char[] { ',' } );
            string sCols = sarr1[ 2 ];
            string[] tarrCols = sCols.Split( new char[] { ',' } );

            string sPath = "";
            if ( sarr1.Length > 3 ) {
                string specX1 = sarr1[ 3 ];
                sPath += getSpecXpath( specX1, 1 );
            }
            if ( sarr1.Length > 4 ) {
                string specX1 = sarr1[ 4 ];
                sPath += getSpecXpath( specX1, 2 );
            }
            if ( sarr1.Length > 5 ) {
                string specX1 = sarr1[ 5 ];
                sPath += getSpecXpath( specX1, 3 );
            }
            foreach ( var tarrRow in tarrRows ) {
                // Example path: "row[@code='5'  and ( @s1='A' ) ]".
                string path = string.Format( "row[@code='{0}' {1}]", tarrRow.TrimStart( new char[] { '0' } ), sPath );
                var nss = doc.DocumentElement.SelectNodes( path );

                foreach ( XmlNode nsItem in nss ) {
                    List<string> l2 = new List<string>();
                    foreach ( string col in tarrCols ) {
                        var n1 = nsItem.SelectSingleNode( string.Format( "col[@code='{0}']", col.TrimStart( new char[] { '0' } ) ) );
                        if ( n1 != null ) l2.Add( n1.InnerText );
                    }
                    if ( l2.Count > 0 ) l11.Add( l2 );
                }
            }
            return l11;
        }
        /// <summary>
        /// Each row is wrapped in braces with cells joined by " | ", and rows are joined with CRLF.
        /// </summary>
        public string getAllValues() {
            List<string> li = new List<string>();
            foreach ( List<string> listRowsItem in listRows ) {

                string s = string.Join( " | ", listRowsItem.ToArray() );
                li.Add( "{" + s + "}" );
            }
            string res = string.Join( "\r\n", li.ToArray() );
            return res;
        }
        public string AValues { get { return getAllValues(); } }

        /// <summary>
        /// A linear grid is walked as a flat list. act receives the value, row index, column index,
        /// position and list length: horizontal grids pass (0, i) and vertical grids pass (i, 0).
        /// Scalar and 2D grids visit every cell with -1 for position and length.
        /// </summary>
        protected void processArray( Action<string, int, int, int, int> act ) {
            List<string> l;
            if ( Dimension == Dimensions.Dim1Hor ) {
                l = getHorValues( 0 );
            } else if ( Dimension == Dimensions.Dim1Vert ) {
                l = getVerticalValues( 0 );
            } else {
                processEveryElem( ( s, r, c ) => {
                    act( s, r, c, -1, -1 );
                } );
                return;
            }

            for ( int i = 0; i < l.Count; i++ ) {
                int indX = 0;
                int indY = 0;
                if ( Dimension == Dimensions.Dim1Hor ) {
                    indY = i;
                } else indX = i;
                act( l[ i ], indX, indY, i, l.Count );
            }
        }
        /// <summary>
        /// Only set from outside; ToString shows it.
        /// </summary>
        private bool isConstant = false;

        public bool IsConstant {
            get { return isConstant; }
            set { isConstant = value; }
        }

        public static bool IsSimpleDigit( string s1 ) {
            // Text containing '[' is treated as an address rather than a number, before any parse
            // is tried.
            if ( s1.Contains( "[" ) ) return false;
            return CommonUtils.getDoubleOrNull( s1 ) != null;
        }

        public bool ScalarAndEmpty { 
            get {
                return Dimension == Dimensions.Scalar && IsWasntData;
            }
        }

        /// <summary>
        /// Builds a blank grid with the same kind and length as m: a 1x4 gives one row of four ""
        /// cells. Two-dimensional sources throw.
        /// </summary>
        public void MatrInit( Matr m ) {
            if ( m.Dimension == Dimensions.Dim1Hor ) {
                var li1 = m.getHorValues( 0 );
                var li = new List<string>();
                for ( int i = 0; i < li1.Count; i++ ) li.Add( "" );
                this.MatrInit( li, true );
            } else if ( m.Dimension == Dimensions.Dim1Vert ) {
                var li1 = m.getVerticalValues( 0 );
                var li = new List<string>();
                for ( int i = 0; i < li1.Count; i++ ) li.Add( "" );
                this.MatrInit( li, false );
            } 
            else if ( m.Dimension == Dimensions.Scalar ) {
                MatrInit( "" );
            }
            else throw new Exception( "Создать вторую матрицу из первой нельзя если у нее размерность "
                +m.Dimension.ToString() );
        }

        public bool IsLinear { 
            get {
                return Dimension == Dimensions.Dim1Hor || Dimension== Dimensions.Dim1Vert;
            }
        }

        /// <summary>
        /// Horizontal grids return the live first row. Any other shape returns a copy of the first
        /// column, so a scalar gives one item and a 2D grid gives only its column 0.
        /// </summary>
        public List<string> getFirstLinear() {
            List<string> l1;
            if ( Dimension == Dimensions.Dim1Hor ) {
                l1 = getHorValues( 0 );
            } else {
                l1 = getVerticalValues( 0 );
            } 
                return l1;
        }
    }
}
