/*
 * Turns space-separated hexadecimal text from x_text into bytes and shows them decoded as ASCII in
 * asc_text. Each token is parsed in base 16 and narrowed to a byte with a checked cast. The first
 * token that fails shows a warning box naming the exception and stops the loop. The bytes gathered
 * so far, with the rest left at zero, are still decoded and shown.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace WpfApp1
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void change_click(object sender, RoutedEventArgs e) {
            //初期化
            asc_text.Text = "";

            //入力
            string hex = x_text.Text;

            //変数
            //16進数の配列
            string[] HexarrString = hex.Split(" ".ToCharArray());
            // One slot per token, so two spaces in a row give an empty token. Slots never filled
            // keep their default zero and decode as NUL characters.
            byte[] HexarrByte = new byte[HexarrString.Length];
            //備忘録：16進数の位
            uint dec = 0;

            String asciiText;

            for (int i = 0; i < HexarrByte.Length; i++) {
                // Example: "4A" parses to 74 and becomes 'J'. "1FF" parses to 511, and the checked
                // cast throws OverflowException.
                try {
                    // uint.TryParse( string, out uint ) ロケールベースのパースとなっているので十進数しか対応しない
                    // 16 進数等はこちらのオーバーロードを使う
                    dec = Convert.ToUInt32(HexarrString[i], 16);
                    //備忘録：配列に格納するときはbyte型であることが必要
                    HexarrByte[i] = checked((byte)dec);
                } catch (FormatException) {
                    //例：入力された配列に変なものをいれた時
                    const string messageBoxText2 = "FormatException";
                    const string caption2 = "Erro";
                    const MessageBoxButton button2 = MessageBoxButton.OK;
                    const MessageBoxImage icon2 = MessageBoxImage.Warning;
                    // Convert.ToUInt32 with base 16 throws FormatException for text that is not
                    // hexadecimal; a value above a byte throws OverflowException, caught below.
                    MessageBox.Show(messageBoxText2, caption2, button2, icon2);
                    // Stops at the first bad token, so any later valid tokens are skipped.
                    break;

                } catch (OverflowException) {
                    const string messageBoxText3 = "OverflowException";
                    const string caption3 = "Erro";
                    const MessageBoxButton button3 = MessageBoxButton.OK;
                    const MessageBoxImage icon3 = MessageBoxImage.Warning;
                    MessageBox.Show(messageBoxText3, caption3, button3, icon3);
                    break;

                } catch (ArgumentOutOfRangeException) {
                    // Convert.ToUInt32 throws this for an empty token or a hex value with a
                    // leading minus sign.
                    const string messageBoxText = "ArgumentOutOfRangeException";
                    const string caption = "Erro";
                    const MessageBoxButton button = MessageBoxButton.OK;
                    const MessageBoxImage icon = MessageBoxImage.Warning;
                    MessageBox.Show(messageBoxText, caption, button, icon);
                    break;
                }

            }

            //ASCIIテキストに変換&出力
            asciiText = Encoding.ASCII.GetString(HexarrByte);
            System.Diagnostics.Debug.WriteLine("version:" + asciiText);
            // Encoding.ASCII replaces any byte above 0x7F with '?'.
            asc_text.Text = asciiText;
        }
    }
}
