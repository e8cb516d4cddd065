/*
 * Builds the two name-keyed tables the rest of the program looks things up in at run time. First
 * it fills htSubs, mapping each lowercase key of the form __module_member to a delegate that wraps
 * the method of the same name. Then it creates every form, timer, control and collection for each
 * module: board, io, jailchoice, cards, utilities, pacmate, main, incometax, propertyform, buyform
 * and authorization. Each one is configured, attached to its parent form where it has one, and
 * stored in htControls under its name. Each form is built before its children, because the
 * children are added through the form's field.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using Telnorel;
using Telnorel.EnhancedControls;
using System.Collections;

namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// Registers every sub under its lowercase, module-prefixed name so it can be looked up by
        /// string at run time. The key passed here must match the method name, or a lookup by name
        /// will not reach it.
        /// </summary>
        void initialize()
        {
            // The delegate type differs per entry (del0, del1, del2, del3) and has to agree with
            // the signature of the method it wraps, otherwise construction does not compile.
            htSubs.Add(@"__authorization_sitetranslate", new del1(__authorization_sitetranslate));
            // The Add calls only insert entries, and nothing in this method reads htSubs back.
            // Their order therefore makes no difference to lookups, which go by key. The grouping
            // by module prefix here is a layout choice and not a rule the code depends on.
            htSubs.Add(@"__authorization_readserialfromregistry", new del0(__authorization_readserialfromregistry));
            // The read and write registry entries use different delegate types, del0 and del1. The
            // same verb in two names does not mean the signatures match, so the delegate type has
            // to be checked against each method separately.
            htSubs.Add(@"__authorization_writetoregistry", new del1(__authorization_writetoregistry));
            htSubs.Add(@"__authorization_servercanregister", new del1(__authorization_servercanregister));
            // This key has the same prefix as the __authorization_ok button, which is created at
            // the very end of this method. Registering a sub needs only the method, not the
            // control, so it can come long before the control exists.
            htSubs.Add(@"__authorization_ok_click", new del0(__authorization_ok_click));
            htSubs.Add(@"__authorization_getcode", new del0(__authorization_getcode));
            htSubs.Add(@"__authorization_writeauthorizationtofile", new del1(__authorization_writeauthorizationtofile));
            htSubs.Add(@"__authorization_form1_gotfocus", new del0(__authorization_form1_gotfocus));
            htSubs.Add(@"__authorization_authorize", new del0(__authorization_authorize));
            htSubs.Add(@"__authorization_checkauthorization", new del0(__authorization_checkauthorization));
            htSubs.Add(@"__authorization_checkforfile", new del0(__authorization_checkforfile));
            htSubs.Add(@"__authorization_unscramble", new del0(__authorization_unscramble));
            htSubs.Add(@"__authorization_decode", new del0(__authorization_decode));
            htSubs.Add(@"__authorization_setuparrays", new del0(__authorization_setuparrays));
            htSubs.Add(@"__authorization_splitauthorization", new del0(__authorization_splitauthorization));
            // The selling and house-count subs in the buyform group have no control of the same
            // name built below. They exist only as named subs that other code reaches through
            // htSubs.
            htSubs.Add(@"__buyform_sellingproperty", new del0(__buyform_sellingproperty));
            htSubs.Add(@"__buyform_sellinghotel", new del0(__buyform_sellinghotel));
            htSubs.Add(@"__buyform_sellinghouses", new del0(__buyform_sellinghouses));
            htSubs.Add(@"__buyform_checknumberofhouses", new del0(__buyform_checknumberofhouses));
            // The prefix of this key matches the __buyform_comboboxchange timer created further
            // down with an Interval of 100. The tick sub and the timer have to keep the same stem
            // if the naming is relied on.
            htSubs.Add(@"__buyform_comboboxchange_tick", new del0(__buyform_comboboxchange_tick));
            htSubs.Add(@"__buyform_numberboxadjust", new del0(__buyform_numberboxadjust));
            htSubs.Add(@"__buyform_bf1_gotfocus", new del0(__buyform_bf1_gotfocus));
            htSubs.Add(@"__buyform_form1_close", new del0(__buyform_form1_close));
            htSubs.Add(@"__buyform_help_click", new del0(__buyform_help_click));
            htSubs.Add(@"__buyform_close_click", new del0(__buyform_close_click));
            htSubs.Add(@"__buyform_sell_click", new del0(__buyform_sell_click));
            // The renttest name appears twice: here with del0 under buyform, and again under
            // propertyform with del1. The module prefix keeps the two keys distinct. Calling code
            // has to use the full prefixed key and the matching delegate shape.
            htSubs.Add(@"__buyform_renttest", new del0(__buyform_renttest));
            htSubs.Add(@"__buyform_buy_click", new del0(__buyform_buy_click));
            htSubs.Add(@"__propertyform_notenoughmoney", new del0(__propertyform_notenoughmoney));
            htSubs.Add(@"__propertyform_utilitydeed", new del0(__propertyform_utilitydeed));
            // Both addhotel and addhouses are wrapped in del1, unlike most propertyform subs,
            // which use del0.
            htSubs.Add(@"__propertyform_addhotel", new del1(__propertyform_addhotel));
            htSubs.Add(@"__propertyform_addhouses", new del1(__propertyform_addhouses));
            htSubs.Add(@"__propertyform_pmselect_tick", new del0(__propertyform_pmselect_tick));
            htSubs.Add(@"__propertyform_pmselectproperty", new del0(__propertyform_pmselectproperty));
            // This is the only del2 entry in the propertyform group. Its stem matches the
            // __propertyform_listbox1 list box built near the end of the control section.
            htSubs.Add(@"__propertyform_listbox1_selectionchanged", new del2(__propertyform_listbox1_selectionchanged));
            htSubs.Add(@"__propertyform_form1_close", new del0(__propertyform_form1_close));
            htSubs.Add(@"__propertyform_form1event_gotfocus", new del0(__propertyform_form1event_gotfocus));
            htSubs.Add(@"__propertyform_help_click", new del0(__propertyform_help_click));
            htSubs.Add(@"__propertyform_buyandsell_click", new del0(__propertyform_buyandsell_click));
            htSubs.Add(@"__propertyform_deed_click", new del0(__propertyform_deed_click));
            htSubs.Add(@"__propertyform_statistics_click", new del0(__propertyform_statistics_click));
            htSubs.Add(@"__propertyform_close_click", new del0(__propertyform_close_click));
            htSubs.Add(@"__propertyform_renttest", new del1(__propertyform_renttest));
            htSubs.Add(@"__propertyform_unmortgage_click", new del0(__propertyform_unmortgage_click));
            htSubs.Add(@"__propertyform_mortgage_click", new del0(__propertyform_mortgage_click));
            htSubs.Add(@"__propertyform_propertylist", new del0(__propertyform_propertylist));
            // Three modules register a notenoughmoney sub: incometax here with del1, and
            // propertyform and board with del0. Each is a separate key with its own delegate type,
            // so callers cannot swap one for another by changing only the prefix.
            htSubs.Add(@"__incometax_notenoughmoney", new del1(__incometax_notenoughmoney));
            htSubs.Add(@"__incometax_pmtimertimer1_tick", new del0(__incometax_pmtimertimer1_tick));
            htSubs.Add(@"__incometax_textbox1_keypress", new del1(__incometax_textbox1_keypress));
            htSubs.Add(@"__incometax_form1_close", new del0(__incometax_form1_close));
            htSubs.Add(@"__incometax_form1event_gotfocus", new del0(__incometax_form1event_gotfocus));
            htSubs.Add(@"__incometax_tenpercent_click", new del0(__incometax_tenpercent_click));
            htSubs.Add(@"__incometax_twohundred_click", new del0(__incometax_twohundred_click));
            // Each main entry has its own key, and the main_form1 title set below asks for a
            // player name. The button and textbox stems here match __main_button1, __main_button2
            // and __main_textbox1 created later.
            htSubs.Add(@"__main_moneyprotect_tick", new del0(__main_moneyprotect_tick));
            htSubs.Add(@"__main_button2_click", new del0(__main_button2_click));
            htSubs.Add(@"__main_form1_close", new del0(__main_form1_close));
            htSubs.Add(@"__main_playerevent_ischanged", new del0(__main_playerevent_ischanged));
            htSubs.Add(@"__main_closemainprogram", new del0(__main_closemainprogram));
            htSubs.Add(@"__main_shownames", new del0(__main_shownames));
            htSubs.Add(@"__main_button1_click", new del0(__main_button1_click));
            // Every key ending in _keypress in this table, across main, incometax, utilities and
            // board, is wrapped in del1. That keeps keypress subs uniform in shape.
            htSubs.Add(@"__main_textbox1_keypress", new del1(__main_textbox1_keypress));
            htSubs.Add(@"__main_howmanyplayers", new del0(__main_howmanyplayers));
            htSubs.Add(@"__main_displaydirections", new del0(__main_displaydirections));
            htSubs.Add(@"__main_directions", new del0(__main_directions));
            htSubs.Add(@"__main_intro2", new del0(__main_intro2));
            htSubs.Add(@"__main_gameintro", new del0(__main_gameintro));
            htSubs.Add(@"__main_continueappstart", new del0(__main_continueappstart));
            // Both app_start and continueappstart are registered as del0. Either can be fetched by
            // name and called with no wrapper arguments.
            htSubs.Add(@"__main_app_start", new del0(__main_app_start));
            htSubs.Add(@"__pacmate_pickproperty", new del0(__pacmate_pickproperty));
            // buildhouse is the only del2 entry in the pacmate group. buybuildings and mortgage
            // next to it use del1.
            htSubs.Add(@"__pacmate_buildhouse", new del2(__pacmate_buildhouse));
            htSubs.Add(@"__pacmate_buybuildings", new del1(__pacmate_buybuildings));
            htSubs.Add(@"__pacmate_unmortgage", new del0(__pacmate_unmortgage));
            htSubs.Add(@"__pacmate_mortgage", new del1(__pacmate_mortgage));
            htSubs.Add(@"__pacmate_housescheck", new del0(__pacmate_housescheck));
            htSubs.Add(@"__pacmate_pmpropertycheck", new del0(__pacmate_pmpropertycheck));
            htSubs.Add(@"__pacmate_injail", new del0(__pacmate_injail));
            htSubs.Add(@"__pacmate_timer1_tick", new del0(__pacmate_timer1_tick));
            htSubs.Add(@"__pacmate_pmroll_tick", new del0(__pacmate_pmroll_tick));
            htSubs.Add(@"__pacmate_pmdecision", new del0(__pacmate_pmdecision));
            htSubs.Add(@"__pacmate_pmplay", new del0(__pacmate_pmplay));
            // No control with a __player1 prefix is created in this method, so every entry in this
            // long group is a plain sub. It is reached only through htSubs and never through a
            // control name.
            htSubs.Add(@"__player1_rebuildstructure", new del0(__player1_rebuildstructure));
            htSubs.Add(@"__player1_gameover", new del0(__player1_gameover));
            htSubs.Add(@"__player1_bankrupt2", new del0(__player1_bankrupt2));
            htSubs.Add(@"__player1_clearproperties", new del0(__player1_clearproperties));
            htSubs.Add(@"__player1_bankruptcy", new del0(__player1_bankruptcy));
            htSubs.Add(@"__player1_getname", new del0(__player1_getname));
            htSubs.Add(@"__player1_setmaxlocation", new del1(__player1_setmaxlocation));
            htSubs.Add(@"__player1_getlocation", new del0(__player1_getlocation));
            // setnumberofplayers and set_numberofplayers, registered a few lines apart, differ
            // only by one underscore. They are two separate keys bound to two separate methods, so
            // a caller must spell the key exactly.
            htSubs.Add(@"__player1_setnumberofplayers", new del1(__player1_setnumberofplayers));
            htSubs.Add(@"__player1_getplaynum", new del0(__player1_getplaynum));
            htSubs.Add(@"__player1_resetturns", new del0(__player1_resetturns));
            htSubs.Add(@"__player1_whosturn", new del0(__player1_whosturn));
            htSubs.Add(@"__player1_getpiecelocation", new del0(__player1_getpiecelocation));
            // The two location-cycle subs take a del1 wrapper, while getpiecelocation and
            // getlocation take del0. The same split appears throughout this group: getters without
            // a wrapper argument, changers with one.
            htSubs.Add(@"__player1_decreaselocationcycle", new del1(__player1_decreaselocationcycle));
            htSubs.Add(@"__player1_increaselocationcycle", new del1(__player1_increaselocationcycle));
            htSubs.Add(@"__player1_createinventory", new del0(__player1_createinventory));
            htSubs.Add(@"__player1_playcounter", new del0(__player1_playcounter));
            htSubs.Add(@"__player1_setplayername", new del1(__player1_setplayername));
            htSubs.Add(@"__player1_set_numberofplayers", new del1(__player1_set_numberofplayers));
            htSubs.Add(@"__player1_set_cdegrees", new del1(__player1_set_cdegrees));
            htSubs.Add(@"__player1_getdegrees", new del0(__player1_getdegrees));
            htSubs.Add(@"__player1_degreesdecrease", new del0(__player1_degreesdecrease));
            htSubs.Add(@"__player1_degreesincrease", new del0(__player1_degreesincrease));
            htSubs.Add(@"__player1_restartgame", new del0(__player1_restartgame));
            htSubs.Add(@"__player1_set_dhealth", new del1(__player1_set_dhealth));
            // The single-player location setter uses del2 and the multiplayer setter uses del0.
            // Their suffixes are alike, but the call shapes are not.
            htSubs.Add(@"__player1_set_dlocationsingleplayer", new del2(__player1_set_dlocationsingleplayer));
            htSubs.Add(@"__player1_set_dlocationmultiplayer", new del0(__player1_set_dlocationmultiplayer));
            htSubs.Add(@"__player1_set_dlives", new del1(__player1_set_dlives));
            htSubs.Add(@"__player1_getlives", new del0(__player1_getlives));
            // Both decreaselives and increaselives take del1, matching the getter/changer split
            // noted above for the location subs. The money and points subs follow the same
            // pattern.
            htSubs.Add(@"__player1_decreaselives", new del1(__player1_decreaselives));
            htSubs.Add(@"__player1_increaselives", new del1(__player1_increaselives));
            htSubs.Add(@"__player1_setymax", new del1(__player1_setymax));
            htSubs.Add(@"__player1_setxmax", new del1(__player1_setxmax));
            htSubs.Add(@"__player1_droprighthand", new del0(__player1_droprighthand));
            htSubs.Add(@"__player1_droplefthand", new del0(__player1_droplefthand));
            htSubs.Add(@"__player1_getrighthand", new del0(__player1_getrighthand));
            htSubs.Add(@"__player1_getlefthand", new del0(__player1_getlefthand));
            htSubs.Add(@"__player1_grabitem", new del1(__player1_grabitem));
            htSubs.Add(@"__player1_getturns", new del0(__player1_getturns));
            // increaseturnsamount is del1 and increaseturns is del0. Two increase subs for turns
            // are registered, one with a wrapper argument and one without.
            htSubs.Add(@"__player1_increaseturnsamount", new del1(__player1_increaseturnsamount));
            htSubs.Add(@"__player1_increaseturns", new del0(__player1_increaseturns));
            htSubs.Add(@"__player1_getstringcompass", new del0(__player1_getstringcompass));
            htSubs.Add(@"__player1_stringcompass", new del0(__player1_stringcompass));
            htSubs.Add(@"__player1_setcompass", new del1(__player1_setcompass));
            htSubs.Add(@"__player1_decreasecompass", new del0(__player1_decreasecompass));
            htSubs.Add(@"__player1_increasecompass", new del0(__player1_increasecompass));
            htSubs.Add(@"__player1_getpoints", new del0(__player1_getpoints));
            htSubs.Add(@"__player1_decreasepoints", new del1(__player1_decreasepoints));
            htSubs.Add(@"__player1_increasepoints", new del1(__player1_increasepoints));
            htSubs.Add(@"__player1_getmoney", new del0(__player1_getmoney));
            htSubs.Add(@"__player1_decreasemoney", new del1(__player1_decreasemoney));
            htSubs.Add(@"__player1_increasemoney", new del1(__player1_increasemoney));
            // maxxhealthcontrol is spelled with a double x in both the key and the method name.
            // The key must keep that spelling to reach it.
            htSubs.Add(@"__player1_maxxhealthcontrol", new del1(__player1_maxxhealthcontrol));
            htSubs.Add(@"__player1_setmaxhealth", new del1(__player1_setmaxhealth));
            htSubs.Add(@"__player1_gethealth", new del0(__player1_gethealth));
            htSubs.Add(@"__player1_addhealth", new del1(__player1_addhealth));
            htSubs.Add(@"__player1_minushealth", new del1(__player1_minushealth));
            // The utilities tick keys match the two utilities timers created below, closetimer and
            // pmroll, which have Intervals of 1200 and 5000.
            htSubs.Add(@"__utilities_closetimer_tick", new del0(__utilities_closetimer_tick));
            htSubs.Add(@"__utilities_total_keypress", new del1(__utilities_total_keypress));
            htSubs.Add(@"__utilities_dice2_keypress", new del1(__utilities_dice2_keypress));
            htSubs.Add(@"__utilities_dice1_keypress", new del1(__utilities_dice1_keypress));
            htSubs.Add(@"__utilities_textbox1_keypress", new del1(__utilities_textbox1_keypress));
            // __utilities_pmroll_tick and __pacmate_pmroll_tick are distinct keys. Their timers
            // get different Intervals below: 5000 for utilities and 500 for pacmate.
            htSubs.Add(@"__utilities_pmroll_tick", new del0(__utilities_pmroll_tick));
            htSubs.Add(@"__utilities_utilities_close", new del0(__utilities_utilities_close));
            htSubs.Add(@"__utilities_form1event_gotfocus", new del0(__utilities_form1event_gotfocus));
            htSubs.Add(@"__utilities_close_click", new del0(__utilities_close_click));
            htSubs.Add(@"__utilities_payout", new del0(__utilities_payout));
            htSubs.Add(@"__utilities_roll_click", new del0(__utilities_roll_click));
            htSubs.Add(@"__utilities_unowned", new del0(__utilities_unowned));
            // The cards group registers no click or tick subs, only named game subs. This fits the
            // cards form, which gets no child controls in this method.
            htSubs.Add(@"__cards_getout", new del0(__cards_getout));
            htSubs.Add(@"__cards_outofmoney", new del1(__cards_outofmoney));
            // Two numbered shuffle subs are registered here, alongside a separate
            // chancestackshuffle below. All three are del0.
            htSubs.Add(@"__cards_shufflestack2", new del0(__cards_shufflestack2));
            htSubs.Add(@"__cards_shufflestack1", new del0(__cards_shufflestack1));
            htSubs.Add(@"__cards_repairassessment", new del0(__cards_repairassessment));
            htSubs.Add(@"__cards_opraopening", new del0(__cards_opraopening));
            htSubs.Add(@"__cards_gotoutility", new del0(__cards_gotoutility));
            htSubs.Add(@"__cards_findrail", new del0(__cards_findrail));
            htSubs.Add(@"__cards_generalrepairs", new del0(__cards_generalrepairs));
            htSubs.Add(@"__cards_chancestackshuffle", new del0(__cards_chancestackshuffle));
            htSubs.Add(@"__cards_pickchancecard", new del0(__cards_pickchancecard));
            htSubs.Add(@"__cards_pickcommunitycard", new del0(__cards_pickcommunitycard));
            htSubs.Add(@"__cards_addcommunitychestcards", new del0(__cards_addcommunitychestcards));
            htSubs.Add(@"__cards_addchancecards", new del0(__cards_addchancecards));
            // The jailchoice click keys line up with the card, pay and roll buttons on the Jail
            // form. The tick key lines up with __jailchoice_timer1.
            htSubs.Add(@"__jailchoice_timer1_tick", new del0(__jailchoice_timer1_tick));
            htSubs.Add(@"__jailchoice_form1_close", new del0(__jailchoice_form1_close));
            htSubs.Add(@"__jailchoice_form1event_gotfocus", new del0(__jailchoice_form1event_gotfocus));
            htSubs.Add(@"__jailchoice_card_click", new del0(__jailchoice_card_click));
            htSubs.Add(@"__jailchoice_pay_click", new del0(__jailchoice_pay_click));
            htSubs.Add(@"__jailchoice_roll_click", new del0(__jailchoice_roll_click));
            // __io_close_click matches the __io_close menu item, which is attached to __io_form1
            // by name further down.
            htSubs.Add(@"__io_close_click", new del0(__io_close_click));
            htSubs.Add(@"__io_form1_close", new del0(__io_form1_close));
            htSubs.Add(@"__io_nextsub", new del0(__io_nextsub));
            htSubs.Add(@"__io_donereading", new del1(__io_donereading));
            htSubs.Add(@"__io_wantspeech", new del0(__io_wantspeech));
            // del3 appears only twice in the whole table, for displaystatus and printandtime.
            // These are the only subs here wrapped with that type.
            htSubs.Add(@"__io_displaystatus", new del3(__io_displaystatus));
            htSubs.Add(@"__io_thisform_gotfocus", new del0(__io_thisform_gotfocus));
            htSubs.Add(@"__io_printwithnotime", new del1(__io_printwithnotime));
            htSubs.Add(@"__io_go_tick", new del0(__io_go_tick));
            htSubs.Add(@"__io_printandtime", new del3(__io_printandtime));
            // __io_show is the one del2 entry in the io group. Its neighbours use del0, del1 or
            // del3.
            htSubs.Add(@"__io_show", new del2(__io_show));
            htSubs.Add(@"__io_mykey", new del1(__io_mykey));
            htSubs.Add(@"__io_inputcharacter", new del1(__io_inputcharacter));
            htSubs.Add(@"__io_inputline", new del1(__io_inputline));
            htSubs.Add(@"__board_pminfo_tick", new del0(__board_pminfo_tick));
            // __board_roll_clickbk and __board_roll_click, the last entry, are separate keys for
            // separate methods. Only the exact suffix decides which one a lookup reaches.
            htSubs.Add(@"__board_roll_clickbk", new del0(__board_roll_clickbk));
            htSubs.Add(@"__board_showplayer_tick", new del0(__board_showplayer_tick));
            htSubs.Add(@"__board_dice2_keypress", new del1(__board_dice2_keypress));
            htSubs.Add(@"__board_dice1_keypress", new del1(__board_dice1_keypress));
            htSubs.Add(@"__board_money_keypress", new del1(__board_money_keypress));
            htSubs.Add(@"__board_player_keypress", new del1(__board_player_keypress));
            htSubs.Add(@"__board_mustpayrent", new del0(__board_mustpayrent));
            htSubs.Add(@"__board_notenoughmoney", new del0(__board_notenoughmoney));
            htSubs.Add(@"__board_propformcheck_tick", new del0(__board_propformcheck_tick));
            htSubs.Add(@"__board_mortgagetobuy", new del1(__board_mortgagetobuy));
            htSubs.Add(@"__board_utilityrent", new del0(__board_utilityrent));
            htSubs.Add(@"__board_owerent", new del0(__board_owerent));
            htSubs.Add(@"__board_propertyunowned", new del1(__board_propertyunowned));
            htSubs.Add(@"__board_propertyowned", new del1(__board_propertyowned));
            htSubs.Add(@"__board_properties_click", new del0(__board_properties_click));
            htSubs.Add(@"__board_timer1_tick", new del0(__board_timer1_tick));
            htSubs.Add(@"__board_setpropertybutton", new del0(__board_setpropertybutton));
            htSubs.Add(@"__board_railrent", new del0(__board_railrent));
            htSubs.Add(@"__board_playsounds", new del0(__board_playsounds));
            htSubs.Add(@"__board_money_gotfocus", new del0(__board_money_gotfocus));
            htSubs.Add(@"__board_form1_close", new del0(__board_form1_close));
            htSubs.Add(@"__board_form1event_gotfocus", new del0(__board_form1event_gotfocus));
            htSubs.Add(@"__board_payrent", new del1(__board_payrent));
            htSubs.Add(@"__board_justvisiting", new del0(__board_justvisiting));
            htSubs.Add(@"__board_payluxurytax", new del0(__board_payluxurytax));
            htSubs.Add(@"__board_getfreeparking", new del0(__board_getfreeparking));
            htSubs.Add(@"__board_payincometax", new del0(__board_payincometax));
            htSubs.Add(@"__board_passgo", new del0(__board_passgo));
            htSubs.Add(@"__board_ownedyesno", new del0(__board_ownedyesno));
            htSubs.Add(@"__board_propertycheck", new del0(__board_propertycheck));
            htSubs.Add(@"__board_switchplayer", new del0(__board_switchplayer));
            htSubs.Add(@"__board_gotojail", new del0(__board_gotojail));
            // properties2_click and properties_click are distinct keys. The only properties button
            // built below is named __board_properties.
            htSubs.Add(@"__board_properties2_click", new del0(__board_properties2_click));
            htSubs.Add(@"__board_rolleddoubles", new del1(__board_rolleddoubles));
            // This is the last sub registration. Every key in htSubs is in place before any
            // control is constructed in the rest of the method.
            htSubs.Add(@"__board_roll_click", new del0(__board_roll_click));
            // From here on each form and control is created, given its name, set up, and stored in
            // htControls under that same name. The name string and the htControls key are always
            // written identically, so a rename has to change both.
            __board_form1 = new Telnorel.EnhancedControls.CEnhancedForm(this);
            
            // name is set right after construction and holds the same string as the htControls key
            // used below. Assigning it first means AddEvents later runs on a control that already
            // carries its name.
            __board_form1.name = @"__board_form1";
            // The board window title is the lowercase "form1", while most other forms here use
            // "Form1". Code comparing titles would see these as different strings.
            __board_form1.Text = @"form1";
            // The ARGB literal is above int.MaxValue, so the cast needs unchecked. The leading ff
            // byte makes the colour fully opaque.
            __board_form1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd3d3d3));
            // Paints the form background once with its BackColor, using whatever Width and Height
            // the form has at this point. Set BackColor before this line or the fill uses the old
            // colour.
            __board_form1.graphics.FillRectangle(new SolidBrush(__board_form1.BackColor ), 0, 0, __board_form1.Width, __board_form1.Height);
            // AddEvents comes after the properties are set, the same order used for every control
            // below.
            __board_form1.AddEvents();
            // The form is registered in htControls, but its children below are attached through
            // the __board_form1 field and never by looking the form up in the table.
            htControls.Add(@"__board_form1",__board_form1);
            
            // Timers are never added to any form's Controls collection. They are reachable only
            // through their field and their htControls entry.
            __board_showplayer = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __board_showplayer.name = @"__board_showplayer";
            // Timers start disabled; game code turns them on when needed. Enabling one here would
            // fire its tick sub before the game state is ready.
            __board_showplayer.Enabled = false;
            // Interval is the tick period, read as milliseconds on the Windows Forms timer model,
            // so 500 means twice a second.
            __board_showplayer.Interval = 500;
            __board_showplayer.AddEvents();
            htControls.Add(@"__board_showplayer",__board_showplayer);
            // At 100 this timer ticks ten times a second, against twice a second for the 500
            // timers.
            __board_propformcheck = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __board_propformcheck.name = @"__board_propformcheck";
            __board_propformcheck.Enabled = false;
            // At 100 this timer polls five times faster than the display timers beside it.
            __board_propformcheck.Interval = 100;
            __board_propformcheck.AddEvents();
            htControls.Add(@"__board_propformcheck",__board_propformcheck);
            // This timer uses the same 500 Interval as __board_showplayer, so at the same rate
            // they tick twice a second each once enabled.
            __board_timer1 = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __board_timer1.name = @"__board_timer1";
            __board_timer1.Enabled = false;
            __board_timer1.Interval = 500;
            __board_timer1.AddEvents();
            htControls.Add(@"__board_timer1",__board_timer1);
            // This Stack belongs to the board module. The cards module builds its own separate
            // chance and chest stacks further down, so pushing onto one leaves the other
            // untouched.
            __board_chancestack = 
new System.Collections.Stack();
// htControls holds plain collections as well as controls. Code that fetches an entry by name has
// to cast it to the right type, for example Stack here and ArrayList for the cards and pacmate
// lists.
htControls.Add(@"__board_chancestack",__board_chancestack);
            __board_cheststack = 
new System.Collections.Stack();
// Both board stacks start empty. On an empty System.Collections.Stack, Pop and Peek throw
// InvalidOperationException, so something has to push entries before they are read.
htControls.Add(@"__board_cheststack",__board_cheststack);
            __board_money = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __board_money.name = @"__board_money";
            
            // The money box is the one board control placed away from the shared 95,95 spot. It
            // sits at Left 40 and Top 5, near the top left of the form.
            __board_money.Left = 40;
            __board_money.Top = 5;
            __board_money.Width = 75;
            // The box starts at "0" rather than empty, so the first read of it gets a number.
            __board_money.Text = @"0";
            
            __board_money.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __board_money.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __board_money.Enabled = true;
            __board_money.Visible = true;
            // At font size 12 this box is 28 high, while the size 9 text boxes here are 21 high.
            // That is 7 pixels more for the larger text.
            __board_money.Height = 28;
            // Builds a new Font that keeps the current face name and style and changes only the
            // size, here to 12.
            __board_money.Font = new System.Drawing.Font(__board_money.Font.Name, 12, __board_money.Font.Style);
            // multiline is set false on every text box in this method, so each one holds a single
            // line.
            __board_money.multiline = false;
            
            // For text boxes and buttons, AddEvents runs before the control joins its form and
            // before it is registered. The opposite order is used only for the combo and list
            // boxes.
            __board_money.AddEvents();
            // Controls.Add takes the form through its field, so __board_form1 must already have
            // been constructed. Moving this block above the form's creation would fail.
            __board_form1.Controls.Add( __board_money );
            htControls.Add(@"__board_money",__board_money);
            // The player box uses the usual 75 width and size 9 font and starts at "0", like the
            // dice boxes after it.
            __board_player = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __board_player.name = @"__board_player";
            
            __board_player.Left = 95;
            // Many controls share the same Left/Top of 95 and overlap as built. The layout here
            // gives no final positions.
            __board_player.Top = 95;
            __board_player.Width = 75;
            __board_player.Text = @"0";
            
            __board_player.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __board_player.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __board_player.Enabled = true;
            __board_player.Visible = true;
            __board_player.Height = 21;
            __board_player.Font = new System.Drawing.Font(__board_player.Font.Name, 9, __board_player.Font.Style);
            __board_player.multiline = false;
            
            __board_player.AddEvents();
            __board_form1.Controls.Add( __board_player );
            htControls.Add(@"__board_player",__board_player);
            // dice2 is built and registered before dice1. Insertion order into htControls does not
            // affect lookups by key, so the order only changes the order of children on the form.
            __board_dice2 = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __board_dice2.name = @"__board_dice2";
            
            __board_dice2.Left = 95;
            __board_dice2.Top = 95;
            __board_dice2.Width = 75;
            __board_dice2.Text = @"0";
            
            __board_dice2.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __board_dice2.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __board_dice2.Enabled = true;
            __board_dice2.Visible = true;
            __board_dice2.Height = 21;
            __board_dice2.Font = new System.Drawing.Font(__board_dice2.Font.Name, 9, __board_dice2.Font.Style);
            __board_dice2.multiline = false;
            
            __board_dice2.AddEvents();
            __board_form1.Controls.Add( __board_dice2 );
            htControls.Add(@"__board_dice2",__board_dice2);
            __board_dice1 = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __board_dice1.name = @"__board_dice1";
            
            __board_dice1.Left = 95;
            __board_dice1.Top = 95;
            __board_dice1.Width = 75;
            __board_dice1.Text = @"0";
            
            __board_dice1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __board_dice1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __board_dice1.Enabled = true;
            __board_dice1.Visible = true;
            __board_dice1.Height = 21;
            __board_dice1.Font = new System.Drawing.Font(__board_dice1.Font.Name, 9, __board_dice1.Font.Style);
            __board_dice1.multiline = false;
            
            __board_dice1.AddEvents();
            __board_form1.Controls.Add( __board_dice1 );
            htControls.Add(@"__board_dice1",__board_dice1);
            // The Properties button shares the 95,95 position and 75 by 23 size used by most
            // buttons in this method.
            __board_properties = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __board_properties.name = @"__board_properties";
            
            __board_properties.Left = 95;
            __board_properties.Top = 95;
            __board_properties.Width = 75;
            __board_properties.Height = 23;
            __board_properties.Text = @"Properties";
            
            // Buttons set their own BackColor and ForeColor explicitly instead of inheriting from
            // the form. Their BackColor value differs from the white value given to the text
            // boxes.
            __board_properties.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __board_properties.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __board_properties.Enabled = true;
            __board_properties.Visible = true;
            __board_properties.Font = new System.Drawing.Font(__board_properties.Font.Name, 9, __board_properties.Font.Style);
            
            __board_properties.AddEvents();
            __board_form1.Controls.Add( __board_properties );
            htControls.Add(@"__board_properties",__board_properties);
            // This button's text is set after its geometry, like every other button here. The
            // order among these property assignments does not matter, provided all of them come
            // before AddEvents.
            __board_roll = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __board_roll.name = @"__board_roll";
            
            __board_roll.Left = 95;
            __board_roll.Top = 95;
            __board_roll.Width = 75;
            __board_roll.Height = 23;
            // The ampersand marks R as the mnemonic key of the button and is not drawn.
            __board_roll.Text = @"&Roll";
            
            __board_roll.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __board_roll.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __board_roll.Enabled = true;
            __board_roll.Visible = true;
            __board_roll.Font = new System.Drawing.Font(__board_roll.Font.Name, 9, __board_roll.Font.Style);
            
            __board_roll.AddEvents();
            __board_form1.Controls.Add( __board_roll );
            htControls.Add(@"__board_roll",__board_roll);
            // The io form gets no child controls through Controls.Add in this method. Its only
            // attachment is the Close menu item, linked by name.
            __io_form1 = new Telnorel.EnhancedControls.CEnhancedForm(this);
            
            __io_form1.name = @"__io_form1";
            __io_form1.Text = @"Form1";
            __io_form1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd3d3d3));
            __io_form1.graphics.FillRectangle(new SolidBrush(__io_form1.BackColor ), 0, 0, __io_form1.Width, __io_form1.Height);
            __io_form1.AddEvents();
            htControls.Add(@"__io_form1",__io_form1);
            
            // The menu item gets no Left, Top, Width, Height, colours or font. Only text, state
            // and its owning form are given.
            __io_close = new Telnorel.EnhancedControls.CEnhancedMenu(this);
            __io_close.name = @"__io_close";
            __io_close.Text = @"Close";
            __io_close.Enabled = true;
            // Checked false leaves the Close item without a check mark. Enabled true lets it be
            // chosen from the start.
            __io_close.Checked = false;
            // Attaches the menu item to its owning form by name. The form "__io_form1" is created
            // and registered just above, so it has to stay before this line.
            __io_close.AddToObject("__io_form1");
            __io_close.AddEvents();
            htControls.Add(@"__io_close",__io_close);
            // The Jail form holds the three buttons below: Use card, pay and roll.
            __jailchoice_form1 = new Telnorel.EnhancedControls.CEnhancedForm(this);
            
            __jailchoice_form1.name = @"__jailchoice_form1";
            __jailchoice_form1.Text = @"Jail";
            __jailchoice_form1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd3d3d3));
            __jailchoice_form1.graphics.FillRectangle(new SolidBrush(__jailchoice_form1.BackColor ), 0, 0, __jailchoice_form1.Width, __jailchoice_form1.Height);
            __jailchoice_form1.AddEvents();
            htControls.Add(@"__jailchoice_form1",__jailchoice_form1);
            
            // At 100, checkfine ticks ten times a second once enabled, the same rate as
            // __board_propformcheck.
            __jailchoice_checkfine = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __jailchoice_checkfine.name = @"__jailchoice_checkfine";
            __jailchoice_checkfine.Enabled = false;
            __jailchoice_checkfine.Interval = 100;
            __jailchoice_checkfine.AddEvents();
            htControls.Add(@"__jailchoice_checkfine",__jailchoice_checkfine);
            __jailchoice_timer1 = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __jailchoice_timer1.name = @"__jailchoice_timer1";
            __jailchoice_timer1.Enabled = false;
            __jailchoice_timer1.Interval = 500;
            __jailchoice_timer1.AddEvents();
            htControls.Add(@"__jailchoice_timer1",__jailchoice_timer1);
            __jailchoice_card = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __jailchoice_card.name = @"__jailchoice_card";
            
            __jailchoice_card.Left = 95;
            __jailchoice_card.Top = 95;
            // The Use card button is 150 wide, twice the 75 used by its pay and roll siblings. It
            // still shares their 95,95 position.
            __jailchoice_card.Width = 150;
            __jailchoice_card.Height = 23;
            __jailchoice_card.Text = @"Use card";
            
            __jailchoice_card.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __jailchoice_card.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __jailchoice_card.Enabled = true;
            __jailchoice_card.Visible = true;
            __jailchoice_card.Font = new System.Drawing.Font(__jailchoice_card.Font.Name, 9, __jailchoice_card.Font.Style);
            
            __jailchoice_card.AddEvents();
            __jailchoice_form1.Controls.Add( __jailchoice_card );
            htControls.Add(@"__jailchoice_card",__jailchoice_card);
            __jailchoice_pay = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __jailchoice_pay.name = @"__jailchoice_pay";
            
            __jailchoice_pay.Left = 95;
            __jailchoice_pay.Top = 95;
            __jailchoice_pay.Width = 75;
            __jailchoice_pay.Height = 23;
            // The pay and roll labels are lowercase here, while Use card starts with a capital
            // letter.
            __jailchoice_pay.Text = @"pay";
            
            __jailchoice_pay.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __jailchoice_pay.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __jailchoice_pay.Enabled = true;
            __jailchoice_pay.Visible = true;
            __jailchoice_pay.Font = new System.Drawing.Font(__jailchoice_pay.Font.Name, 9, __jailchoice_pay.Font.Style);
            
            __jailchoice_pay.AddEvents();
            __jailchoice_form1.Controls.Add( __jailchoice_pay );
            htControls.Add(@"__jailchoice_pay",__jailchoice_pay);
            __jailchoice_roll = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __jailchoice_roll.name = @"__jailchoice_roll";
            
            __jailchoice_roll.Left = 95;
            __jailchoice_roll.Top = 95;
            __jailchoice_roll.Width = 75;
            __jailchoice_roll.Height = 23;
            __jailchoice_roll.Text = @"roll";
            
            __jailchoice_roll.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __jailchoice_roll.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __jailchoice_roll.Enabled = true;
            __jailchoice_roll.Visible = true;
            __jailchoice_roll.Font = new System.Drawing.Font(__jailchoice_roll.Font.Name, 9, __jailchoice_roll.Font.Style);
            
            __jailchoice_roll.AddEvents();
            __jailchoice_form1.Controls.Add( __jailchoice_roll );
            htControls.Add(@"__jailchoice_roll",__jailchoice_roll);
            // No child controls are added to the cards form in this method. Only the module's
            // lists and stacks follow, and they are not placed on any form.
            __cards_form1 = new Telnorel.EnhancedControls.CEnhancedForm(this);
            
            __cards_form1.name = @"__cards_form1";
            __cards_form1.Text = @"Form1";
            __cards_form1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd3d3d3));
            __cards_form1.graphics.FillRectangle(new SolidBrush(__cards_form1.BackColor ), 0, 0, __cards_form1.Width, __cards_form1.Height);
            __cards_form1.AddEvents();
            htControls.Add(@"__cards_form1",__cards_form1);
            
            // The cards module keeps two ArrayLists and two Stacks, each its own new instance.
            __cards_arraylist2 = 
new System.Collections.ArrayList();
htControls.Add(@"__cards_arraylist2",__cards_arraylist2);
            __cards_arraylist1 = 
new System.Collections.ArrayList();
htControls.Add(@"__cards_arraylist1",__cards_arraylist1);
            // These stacks use different keys from the board stacks, __cards_ against __board_.
            // The keys never collide in htControls, and each module keeps its own stacks.
            __cards_cheststack = 
new System.Collections.Stack();
htControls.Add(@"__cards_cheststack",__cards_cheststack);
            __cards_chancestack = 
new System.Collections.Stack();
htControls.Add(@"__cards_chancestack",__cards_chancestack);
            // The utilities form field is named __utilities_utilities. The sub key
            // __utilities_utilities_close adds _close to that name.
            __utilities_utilities = new Telnorel.EnhancedControls.CEnhancedForm(this);
            
            __utilities_utilities.name = @"__utilities_utilities";
            __utilities_utilities.Text = @"Utilities";
            __utilities_utilities.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd3d3d3));
            __utilities_utilities.graphics.FillRectangle(new SolidBrush(__utilities_utilities.BackColor ), 0, 0, __utilities_utilities.Width, __utilities_utilities.Height);
            __utilities_utilities.AddEvents();
            htControls.Add(@"__utilities_utilities",__utilities_utilities);
            
            __utilities_closetimer = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __utilities_closetimer.name = @"__utilities_closetimer";
            // At 1200, closetimer ticks about 0.83 times a second, once every 1.2 seconds.
            __utilities_closetimer.Enabled = false;
            // At 1200 this timer ticks a little slower than the 500 used elsewhere.
            __utilities_closetimer.Interval = 1200;
            __utilities_closetimer.AddEvents();
            htControls.Add(@"__utilities_closetimer",__utilities_closetimer);
            __utilities_pmroll = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __utilities_pmroll.name = @"__utilities_pmroll";
            // At 5000, this timer ticks once every five seconds. That is ten times the 500
            // Interval of the pacmate pmroll timer.
            __utilities_pmroll.Enabled = false;
            // At 5000 this is the longest interval set up here.
            __utilities_pmroll.Interval = 5000;
            __utilities_pmroll.AddEvents();
            htControls.Add(@"__utilities_pmroll",__utilities_pmroll);
            __utilities_textbox1 = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __utilities_textbox1.name = @"__utilities_textbox1";
            
            __utilities_textbox1.Left = 95;
            __utilities_textbox1.Top = 95;
            __utilities_textbox1.Width = 75;
            // This box starts with the literal text "TextBox1", so code that reads it before
            // anything is written gets that string and not a number.
            __utilities_textbox1.Text = @"TextBox1";
            
            __utilities_textbox1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __utilities_textbox1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __utilities_textbox1.Enabled = true;
            __utilities_textbox1.Visible = true;
            __utilities_textbox1.Height = 21;
            __utilities_textbox1.Font = new System.Drawing.Font(__utilities_textbox1.Font.Name, 9, __utilities_textbox1.Font.Style);
            __utilities_textbox1.multiline = false;
            
            __utilities_textbox1.AddEvents();
            __utilities_utilities.Controls.Add( __utilities_textbox1 );
            htControls.Add(@"__utilities_textbox1",__utilities_textbox1);
            __utilities_close = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __utilities_close.name = @"__utilities_close";
            
            __utilities_close.Left = 95;
            __utilities_close.Top = 95;
            __utilities_close.Width = 75;
            __utilities_close.Height = 23;
            __utilities_close.Text = @"Close";
            
            __utilities_close.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __utilities_close.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            // Close on the utilities form starts disabled, unlike the other buttons, so the form
            // cannot be closed until code enables it.
            __utilities_close.Enabled = false;
            __utilities_close.Visible = true;
            __utilities_close.Font = new System.Drawing.Font(__utilities_close.Font.Name, 9, __utilities_close.Font.Style);
            
            __utilities_close.AddEvents();
            __utilities_utilities.Controls.Add( __utilities_close );
            htControls.Add(@"__utilities_close",__utilities_close);
            // The total box starts at "0", like the two dice boxes below it on the same form.
            __utilities_total = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __utilities_total.name = @"__utilities_total";
            
            __utilities_total.Left = 95;
            __utilities_total.Top = 95;
            __utilities_total.Width = 75;
            __utilities_total.Text = @"0";
            
            __utilities_total.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __utilities_total.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __utilities_total.Enabled = true;
            __utilities_total.Visible = true;
            __utilities_total.Height = 21;
            __utilities_total.Font = new System.Drawing.Font(__utilities_total.Font.Name, 9, __utilities_total.Font.Style);
            __utilities_total.multiline = false;
            
            __utilities_total.AddEvents();
            __utilities_utilities.Controls.Add( __utilities_total );
            htControls.Add(@"__utilities_total",__utilities_total);
            __utilities_dice2 = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __utilities_dice2.name = @"__utilities_dice2";
            
            __utilities_dice2.Left = 95;
            __utilities_dice2.Top = 95;
            __utilities_dice2.Width = 75;
            __utilities_dice2.Text = @"0";
            
            __utilities_dice2.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __utilities_dice2.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __utilities_dice2.Enabled = true;
            __utilities_dice2.Visible = true;
            __utilities_dice2.Height = 21;
            __utilities_dice2.Font = new System.Drawing.Font(__utilities_dice2.Font.Name, 9, __utilities_dice2.Font.Style);
            __utilities_dice2.multiline = false;
            // AddEvents still comes after every property assignment for dice2, even though no
            // blank line separates them.
            __utilities_dice2.AddEvents();
            __utilities_utilities.Controls.Add( __utilities_dice2 );
            htControls.Add(@"__utilities_dice2",__utilities_dice2);
            __utilities_dice1 = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __utilities_dice1.name = @"__utilities_dice1";
            
            __utilities_dice1.Left = 95;
            __utilities_dice1.Top = 95;
            __utilities_dice1.Width = 75;
            __utilities_dice1.Text = @"0";
            
            __utilities_dice1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __utilities_dice1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __utilities_dice1.Enabled = true;
            __utilities_dice1.Visible = true;
            __utilities_dice1.Height = 21;
            __utilities_dice1.Font = new System.Drawing.Font(__utilities_dice1.Font.Name, 9, __utilities_dice1.Font.Style);
            __utilities_dice1.multiline = false;
            
            __utilities_dice1.AddEvents();
            __utilities_utilities.Controls.Add( __utilities_dice1 );
            htControls.Add(@"__utilities_dice1",__utilities_dice1);
            __utilities_roll = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __utilities_roll.name = @"__utilities_roll";
            
            __utilities_roll.Left = 95;
            __utilities_roll.Top = 95;
            __utilities_roll.Width = 75;
            __utilities_roll.Height = 23;
            // "Roll" has no ampersand here, unlike the board's "&Roll", so this button gets no
            // mnemonic key.
            __utilities_roll.Text = @"Roll";
            
            __utilities_roll.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __utilities_roll.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __utilities_roll.Enabled = true;
            __utilities_roll.Visible = true;
            __utilities_roll.Font = new System.Drawing.Font(__utilities_roll.Font.Name, 9, __utilities_roll.Font.Style);
            
            __utilities_roll.AddEvents();
            __utilities_utilities.Controls.Add( __utilities_roll );
            htControls.Add(@"__utilities_roll",__utilities_roll);
            // The pacmate form holds the NO and Yes buttons and a text box. Its three lists and
            // two timers are kept off the form.
            __pacmate_form1 = new Telnorel.EnhancedControls.CEnhancedForm(this);
            
            __pacmate_form1.name = @"__pacmate_form1";
            __pacmate_form1.Text = @"Form1";
            __pacmate_form1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd3d3d3));
            __pacmate_form1.graphics.FillRectangle(new SolidBrush(__pacmate_form1.BackColor ), 0, 0, __pacmate_form1.Width, __pacmate_form1.Height);
            __pacmate_form1.AddEvents();
            htControls.Add(@"__pacmate_form1",__pacmate_form1);
            
            // Three empty ArrayLists for the pacmate module. Whatever fills them does so later;
            // they start with no items.
            __pacmate_propholder = 
new System.Collections.ArrayList();
htControls.Add(@"__pacmate_propholder",__pacmate_propholder);
            __pacmate_pmprops = 
new System.Collections.ArrayList();
htControls.Add(@"__pacmate_pmprops",__pacmate_pmprops);
            __pacmate_spaces = 
new System.Collections.ArrayList();
htControls.Add(@"__pacmate_spaces",__pacmate_spaces);
            // pacmate timer1 uses Interval 500, like the board's timer1. The two are separate
            // objects under separate keys.
            __pacmate_timer1 = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __pacmate_timer1.name = @"__pacmate_timer1";
            __pacmate_timer1.Enabled = false;
            __pacmate_timer1.Interval = 500;
            __pacmate_timer1.AddEvents();
            htControls.Add(@"__pacmate_timer1",__pacmate_timer1);
            __pacmate_no = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __pacmate_no.name = @"__pacmate_no";
            
            __pacmate_no.Left = 95;
            __pacmate_no.Top = 95;
            __pacmate_no.Width = 75;
            __pacmate_no.Height = 23;
            // The label is "NO" in capitals, while its partner below reads "Yes".
            __pacmate_no.Text = @"NO";
            
            __pacmate_no.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __pacmate_no.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __pacmate_no.Enabled = true;
            __pacmate_no.Visible = true;
            __pacmate_no.Font = new System.Drawing.Font(__pacmate_no.Font.Name, 9, __pacmate_no.Font.Style);
            
            __pacmate_no.AddEvents();
            __pacmate_form1.Controls.Add( __pacmate_no );
            htControls.Add(@"__pacmate_no",__pacmate_no);
            __pacmate_yes = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __pacmate_yes.name = @"__pacmate_yes";
            
            __pacmate_yes.Left = 95;
            __pacmate_yes.Top = 95;
            __pacmate_yes.Width = 75;
            __pacmate_yes.Height = 23;
            __pacmate_yes.Text = @"Yes";
            
            __pacmate_yes.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __pacmate_yes.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __pacmate_yes.Enabled = true;
            __pacmate_yes.Visible = true;
            __pacmate_yes.Font = new System.Drawing.Font(__pacmate_yes.Font.Name, 9, __pacmate_yes.Font.Style);
            
            __pacmate_yes.AddEvents();
            __pacmate_form1.Controls.Add( __pacmate_yes );
            htControls.Add(@"__pacmate_yes",__pacmate_yes);
            // This box also starts with the literal "TextBox1". A read before it is set returns
            // that text.
            __pacmate_textbox1 = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __pacmate_textbox1.name = @"__pacmate_textbox1";
            
            __pacmate_textbox1.Left = 95;
            __pacmate_textbox1.Top = 95;
            __pacmate_textbox1.Width = 75;
            __pacmate_textbox1.Text = @"TextBox1";
            
            __pacmate_textbox1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __pacmate_textbox1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __pacmate_textbox1.Enabled = true;
            __pacmate_textbox1.Visible = true;
            __pacmate_textbox1.Height = 21;
            __pacmate_textbox1.Font = new System.Drawing.Font(__pacmate_textbox1.Font.Name, 9, __pacmate_textbox1.Font.Style);
            __pacmate_textbox1.multiline = false;
            
            __pacmate_textbox1.AddEvents();
            __pacmate_form1.Controls.Add( __pacmate_textbox1 );
            htControls.Add(@"__pacmate_textbox1",__pacmate_textbox1);
            // pmroll here uses Interval 500, twice a second once enabled, unlike the 5000 of the
            // utilities pmroll.
            __pacmate_pmroll = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __pacmate_pmroll.name = @"__pacmate_pmroll";
            __pacmate_pmroll.Enabled = false;
            __pacmate_pmroll.Interval = 500;
            __pacmate_pmroll.AddEvents();
            htControls.Add(@"__pacmate_pmroll",__pacmate_pmroll);
            // The main form's title is "Enter Player Name". Its name box, combo box and two
            // buttons follow.
            __main_form1 = new Telnorel.EnhancedControls.CEnhancedForm(this);
            
            __main_form1.name = @"__main_form1";
            __main_form1.Text = @"Enter Player Name";
            __main_form1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd3d3d3));
            __main_form1.graphics.FillRectangle(new SolidBrush(__main_form1.BackColor ), 0, 0, __main_form1.Width, __main_form1.Height);
            __main_form1.AddEvents();
            htControls.Add(@"__main_form1",__main_form1);
            
            __main_textbox1 = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __main_textbox1.name = @"__main_textbox1";
            
            __main_textbox1.Left = 95;
            __main_textbox1.Top = 95;
            __main_textbox1.Width = 75;
            // The name box starts empty, unlike the other text boxes, which start with "0" or a
            // label.
            __main_textbox1.Text = @"";
            
            __main_textbox1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __main_textbox1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __main_textbox1.Enabled = true;
            __main_textbox1.Visible = true;
            // Height 22 here, one more than the 21 used by the other size 9 text boxes.
            __main_textbox1.Height = 22;
            __main_textbox1.Font = new System.Drawing.Font(__main_textbox1.Font.Name, 9, __main_textbox1.Font.Style);
            __main_textbox1.multiline = false;
            
            __main_textbox1.AddEvents();
            __main_form1.Controls.Add( __main_textbox1 );
            htControls.Add(@"__main_textbox1",__main_textbox1);
            // Combo boxes and list boxes are added to their form and registered before AddEvents
            // is called, the reverse of the order used for buttons and text boxes.
            __main_combobox1 = new Telnorel.EnhancedControls.CEnhancedCombo(this);
			// Unlike most controls, the combo box gets its own position of Left 130 and Top 40,
			// and a width of 100.
			__main_combobox1.name = @"__main_combobox1";
			__main_combobox1.Left = 130;
			__main_combobox1.Top = 40;
			__main_combobox1.Width = 100;
			__main_combobox1.Height = 22;
			__main_combobox1.Text = @"";
			__main_combobox1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
			__main_combobox1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
			__main_combobox1.Enabled = true;
			__main_combobox1.Visible = true;
			__main_combobox1.Font = new System.Drawing.Font(__main_combobox1.Font.Name, 9, __main_combobox1.Font.Style);
            __main_form1.Controls.Add( __main_combobox1 );
			htControls.Add(@"__main_combobox1",__main_combobox1);
            __main_combobox1.AddEvents();
            __main_button1 = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __main_button1.name = @"__main_button1";
            
            // OK sits at Left 40 and Top 140, away from the shared 95,95 spot, to the left of and
            // below the combo box at 130,40.
            __main_button1.Left = 40;
            __main_button1.Top = 140;
            __main_button1.Width = 75;
            __main_button1.Height = 23;
            __main_button1.Text = @"OK";
            
            __main_button1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __main_button1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __main_button1.Enabled = true;
            __main_button1.Visible = true;
            // The OK and Help buttons on this form use size 12 text instead of the 9 used on most
            // other controls.
            __main_button1.Font = new System.Drawing.Font(__main_button1.Font.Name, 12, __main_button1.Font.Style);
            
            __main_button1.AddEvents();
            __main_form1.Controls.Add( __main_button1 );
            htControls.Add(@"__main_button1",__main_button1);
            __main_button2 = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __main_button2.name = @"__main_button2";
            
            // Help shares OK's Left of 40 and sits 70 lower, at Top 210 against 140. The two
            // buttons form a column.
            __main_button2.Left = 40;
            __main_button2.Top = 210;
            __main_button2.Width = 75;
            __main_button2.Height = 23;
            __main_button2.Text = @"Help";
            
            __main_button2.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __main_button2.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __main_button2.Enabled = true;
            __main_button2.Visible = true;
            __main_button2.Font = new System.Drawing.Font(__main_button2.Font.Name, 12, __main_button2.Font.Style);
            
            __main_button2.AddEvents();
            __main_form1.Controls.Add( __main_button2 );
            htControls.Add(@"__main_button2",__main_button2);
            // The Income Tax form holds two payment buttons and a text box, plus the pmtimertimer1
            // timer kept off the form.
            __incometax_form1 = new Telnorel.EnhancedControls.CEnhancedForm(this);
            
            __incometax_form1.name = @"__incometax_form1";
            __incometax_form1.Text = @"Income Tax";
            __incometax_form1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd3d3d3));
            __incometax_form1.graphics.FillRectangle(new SolidBrush(__incometax_form1.BackColor ), 0, 0, __incometax_form1.Width, __incometax_form1.Height);
            __incometax_form1.AddEvents();
            htControls.Add(@"__incometax_form1",__incometax_form1);
            
            // pmtimertimer1 uses 500, twice a second once enabled. Its tick sub is registered
            // above as __incometax_pmtimertimer1_tick.
            __incometax_pmtimertimer1 = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __incometax_pmtimertimer1.name = @"__incometax_pmtimertimer1";
            __incometax_pmtimertimer1.Enabled = false;
            __incometax_pmtimertimer1.Interval = 500;
            __incometax_pmtimertimer1.AddEvents();
            htControls.Add(@"__incometax_pmtimertimer1",__incometax_pmtimertimer1);
            __incometax_twohundred = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __incometax_twohundred.name = @"__incometax_twohundred";
            
            __incometax_twohundred.Left = 95;
            __incometax_twohundred.Top = 95;
            __incometax_twohundred.Width = 75;
            __incometax_twohundred.Height = 23;
            // "$200" is a verbatim string and not an interpolated one, so the dollar sign is shown
            // as written.
            __incometax_twohundred.Text = @"$200";
            
            __incometax_twohundred.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __incometax_twohundred.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __incometax_twohundred.Enabled = true;
            __incometax_twohundred.Visible = true;
            __incometax_twohundred.Font = new System.Drawing.Font(__incometax_twohundred.Font.Name, 9, __incometax_twohundred.Font.Style);
            
            __incometax_twohundred.AddEvents();
            __incometax_form1.Controls.Add( __incometax_twohundred );
            htControls.Add(@"__incometax_twohundred",__incometax_twohundred);
            __incometax_tenpercent = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __incometax_tenpercent.name = @"__incometax_tenpercent";
            
            __incometax_tenpercent.Left = 95;
            __incometax_tenpercent.Top = 95;
            __incometax_tenpercent.Width = 75;
            __incometax_tenpercent.Height = 23;
            // The percent sign is plain text in the label, and no ampersand is present, so no
            // mnemonic is set.
            __incometax_tenpercent.Text = @"10%";
            
            __incometax_tenpercent.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __incometax_tenpercent.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __incometax_tenpercent.Enabled = true;
            __incometax_tenpercent.Visible = true;
            __incometax_tenpercent.Font = new System.Drawing.Font(__incometax_tenpercent.Font.Name, 9, __incometax_tenpercent.Font.Style);
            
            __incometax_tenpercent.AddEvents();
            __incometax_form1.Controls.Add( __incometax_tenpercent );
            htControls.Add(@"__incometax_tenpercent",__incometax_tenpercent);
            __incometax_textbox1 = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __incometax_textbox1.name = @"__incometax_textbox1";
            
            __incometax_textbox1.Left = 95;
            __incometax_textbox1.Top = 95;
            __incometax_textbox1.Width = 75;
            // The income tax box also starts with "TextBox1" as its text.
            __incometax_textbox1.Text = @"TextBox1";
            
            __incometax_textbox1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __incometax_textbox1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __incometax_textbox1.Enabled = true;
            __incometax_textbox1.Visible = true;
            __incometax_textbox1.Height = 21;
            __incometax_textbox1.Font = new System.Drawing.Font(__incometax_textbox1.Font.Name, 9, __incometax_textbox1.Font.Style);
            __incometax_textbox1.multiline = false;
            
            __incometax_textbox1.AddEvents();
            __incometax_form1.Controls.Add( __incometax_textbox1 );
            htControls.Add(@"__incometax_textbox1",__incometax_textbox1);
            // The Properties form carries the list box and six buttons: Close, Help, Mortgage,
            // Unmortgage, Deed, Statistics and Buy/Sell.
            __propertyform_form1 = new Telnorel.EnhancedControls.CEnhancedForm(this);
            
            __propertyform_form1.name = @"__propertyform_form1";
            __propertyform_form1.Text = @"Properties";
            __propertyform_form1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd3d3d3));
            __propertyform_form1.graphics.FillRectangle(new SolidBrush(__propertyform_form1.BackColor ), 0, 0, __propertyform_form1.Width, __propertyform_form1.Height);
            __propertyform_form1.AddEvents();
            htControls.Add(@"__propertyform_form1",__propertyform_form1);
            
            // At 1000, pmselect ticks once a second, between the 500 and 1200 intervals used
            // elsewhere.
            __propertyform_pmselect = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __propertyform_pmselect.name = @"__propertyform_pmselect";
            __propertyform_pmselect.Enabled = false;
            __propertyform_pmselect.Interval = 1000;
            __propertyform_pmselect.AddEvents();
            htControls.Add(@"__propertyform_pmselect",__propertyform_pmselect);
            __propertyform_close = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __propertyform_close.name = @"__propertyform_close";
            
            __propertyform_close.Left = 95;
            __propertyform_close.Top = 95;
            __propertyform_close.Width = 75;
            __propertyform_close.Height = 23;
            __propertyform_close.Text = @"Close";
            
            __propertyform_close.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __propertyform_close.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __propertyform_close.Enabled = true;
            __propertyform_close.Visible = true;
            __propertyform_close.Font = new System.Drawing.Font(__propertyform_close.Font.Name, 9, __propertyform_close.Font.Style);
            
            __propertyform_close.AddEvents();
            __propertyform_form1.Controls.Add( __propertyform_close );
            htControls.Add(@"__propertyform_close",__propertyform_close);
            __propertyform_help = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __propertyform_help.name = @"__propertyform_help";
            
            __propertyform_help.Left = 95;
            __propertyform_help.Top = 95;
            __propertyform_help.Width = 75;
            __propertyform_help.Height = 23;
            __propertyform_help.Text = @"Help";
            
            __propertyform_help.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __propertyform_help.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __propertyform_help.Enabled = true;
            __propertyform_help.Visible = true;
            __propertyform_help.Font = new System.Drawing.Font(__propertyform_help.Font.Name, 9, __propertyform_help.Font.Style);
            
            __propertyform_help.AddEvents();
            __propertyform_form1.Controls.Add( __propertyform_help );
            htControls.Add(@"__propertyform_help",__propertyform_help);
            __propertyform_mortgage = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __propertyform_mortgage.name = @"__propertyform_mortgage";
            
            __propertyform_mortgage.Left = 95;
            __propertyform_mortgage.Top = 95;
            __propertyform_mortgage.Width = 75;
            __propertyform_mortgage.Height = 23;
            __propertyform_mortgage.Text = @"Mortgage";
            
            __propertyform_mortgage.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __propertyform_mortgage.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __propertyform_mortgage.Enabled = true;
            __propertyform_mortgage.Visible = true;
            __propertyform_mortgage.Font = new System.Drawing.Font(__propertyform_mortgage.Font.Name, 9, __propertyform_mortgage.Font.Style);
            
            __propertyform_mortgage.AddEvents();
            __propertyform_form1.Controls.Add( __propertyform_mortgage );
            htControls.Add(@"__propertyform_mortgage",__propertyform_mortgage);
            __propertyform_unmortgage = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __propertyform_unmortgage.name = @"__propertyform_unmortgage";
            
            __propertyform_unmortgage.Left = 95;
            __propertyform_unmortgage.Top = 95;
            __propertyform_unmortgage.Width = 75;
            __propertyform_unmortgage.Height = 23;
            __propertyform_unmortgage.Text = @"Unmortgage";
            
            __propertyform_unmortgage.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __propertyform_unmortgage.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __propertyform_unmortgage.Enabled = true;
            __propertyform_unmortgage.Visible = true;
            __propertyform_unmortgage.Font = new System.Drawing.Font(__propertyform_unmortgage.Font.Name, 9, __propertyform_unmortgage.Font.Style);
            
            __propertyform_unmortgage.AddEvents();
            __propertyform_form1.Controls.Add( __propertyform_unmortgage );
            htControls.Add(@"__propertyform_unmortgage",__propertyform_unmortgage);
            __propertyform_deed = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __propertyform_deed.name = @"__propertyform_deed";
            
            __propertyform_deed.Left = 95;
            __propertyform_deed.Top = 95;
            __propertyform_deed.Width = 75;
            __propertyform_deed.Height = 23;
            __propertyform_deed.Text = @"Deed";
            
            __propertyform_deed.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __propertyform_deed.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __propertyform_deed.Enabled = true;
            __propertyform_deed.Visible = true;
            __propertyform_deed.Font = new System.Drawing.Font(__propertyform_deed.Font.Name, 9, __propertyform_deed.Font.Style);
            
            __propertyform_deed.AddEvents();
            __propertyform_form1.Controls.Add( __propertyform_deed );
            htControls.Add(@"__propertyform_deed",__propertyform_deed);
            // Statistics is the only button given no Left, Top, size, colours or font. It keeps
            // whatever values CEnhancedButton has after construction.
            __propertyform_statistics = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __propertyform_statistics.name = @"__propertyform_statistics";
            __propertyform_statistics.Text = @"Statistics";
            __propertyform_statistics.Enabled = true;
            __propertyform_statistics.Visible = true;
            __propertyform_statistics.AddEvents();
            __propertyform_form1.Controls.Add( __propertyform_statistics );
            htControls.Add(@"__propertyform_statistics",__propertyform_statistics);
            __propertyform_buyandsell = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __propertyform_buyandsell.name = @"__propertyform_buyandsell";
            
            __propertyform_buyandsell.Left = 95;
            __propertyform_buyandsell.Top = 95;
            __propertyform_buyandsell.Width = 75;
            __propertyform_buyandsell.Height = 23;
            __propertyform_buyandsell.Text = @"Buy/Sell";
            
            __propertyform_buyandsell.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __propertyform_buyandsell.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __propertyform_buyandsell.Enabled = true;
            __propertyform_buyandsell.Visible = true;
            __propertyform_buyandsell.Font = new System.Drawing.Font(__propertyform_buyandsell.Font.Name, 9, __propertyform_buyandsell.Font.Style);
            
            __propertyform_buyandsell.AddEvents();
            __propertyform_form1.Controls.Add( __propertyform_buyandsell );
            htControls.Add(@"__propertyform_buyandsell",__propertyform_buyandsell);
            // The list box is 80 by 50, a little wider than the 75 buttons and about twice their
            // 23 height.
            __propertyform_listbox1 = new Telnorel.EnhancedControls.CEnhancedListBox(this);
            __propertyform_listbox1.name = @"__propertyform_listbox1";
            
            __propertyform_listbox1.Left = 95;
            __propertyform_listbox1.Top = 95;
            __propertyform_listbox1.Width = 80;
            __propertyform_listbox1.Height = 50;
            __propertyform_listbox1.Text = @"";
            
            __propertyform_listbox1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __propertyform_listbox1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __propertyform_listbox1.Enabled = true;
            __propertyform_listbox1.Visible = true;
            __propertyform_listbox1.Font = new System.Drawing.Font(__propertyform_listbox1.Font.Name, 9, __propertyform_listbox1.Font.Style);
            // Like the combo boxes, the list box is placed on its form and registered before
            // AddEvents is called.
            __propertyform_form1.Controls.Add( __propertyform_listbox1 );
			htControls.Add(@"__propertyform_listbox1",__propertyform_listbox1);
            __propertyform_listbox1.AddEvents();
            // The buy form holds five buttons, a number up-down and a combo box, with the
            // comboboxchange timer kept off the form.
            __buyform_form1 = new Telnorel.EnhancedControls.CEnhancedForm(this);
            
            __buyform_form1.name = @"__buyform_form1";
            __buyform_form1.Text = @"Form1";
            __buyform_form1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd3d3d3));
            __buyform_form1.graphics.FillRectangle(new SolidBrush(__buyform_form1.BackColor ), 0, 0, __buyform_form1.Width, __buyform_form1.Height);
            __buyform_form1.AddEvents();
            htControls.Add(@"__buyform_form1",__buyform_form1);
            
            // comboboxchange ticks every 100, ten times a second once enabled, to match its tick
            // sub registered as __buyform_comboboxchange_tick.
            __buyform_comboboxchange = new Telnorel.EnhancedControls.CEnhancedTimer(this);
            __buyform_comboboxchange.name = @"__buyform_comboboxchange";
            __buyform_comboboxchange.Enabled = false;
            __buyform_comboboxchange.Interval = 100;
            __buyform_comboboxchange.AddEvents();
            htControls.Add(@"__buyform_comboboxchange",__buyform_comboboxchange);
            // Cancel and Close are separate buttons on this form, each registered under its own
            // key.
            __buyform_cancel = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __buyform_cancel.name = @"__buyform_cancel";
            
            __buyform_cancel.Left = 95;
            __buyform_cancel.Top = 95;
            __buyform_cancel.Width = 75;
            __buyform_cancel.Height = 23;
            __buyform_cancel.Text = @"Cancel";
            
            __buyform_cancel.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __buyform_cancel.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __buyform_cancel.Enabled = true;
            __buyform_cancel.Visible = true;
            __buyform_cancel.Font = new System.Drawing.Font(__buyform_cancel.Font.Name, 9, __buyform_cancel.Font.Style);
            
            __buyform_cancel.AddEvents();
            __buyform_form1.Controls.Add( __buyform_cancel );
            htControls.Add(@"__buyform_cancel",__buyform_cancel);
            __buyform_close = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __buyform_close.name = @"__buyform_close";
            
            __buyform_close.Left = 95;
            __buyform_close.Top = 95;
            __buyform_close.Width = 75;
            __buyform_close.Height = 23;
            __buyform_close.Text = @"Close";
            
            __buyform_close.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __buyform_close.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __buyform_close.Enabled = true;
            __buyform_close.Visible = true;
            __buyform_close.Font = new System.Drawing.Font(__buyform_close.Font.Name, 9, __buyform_close.Font.Style);
            
            __buyform_close.AddEvents();
            __buyform_form1.Controls.Add( __buyform_close );
            htControls.Add(@"__buyform_close",__buyform_close);
            __buyform_help = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __buyform_help.name = @"__buyform_help";
            
            __buyform_help.Left = 95;
            __buyform_help.Top = 95;
            __buyform_help.Width = 75;
            __buyform_help.Height = 23;
            __buyform_help.Text = @"Help";
            
            __buyform_help.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __buyform_help.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __buyform_help.Enabled = true;
            __buyform_help.Visible = true;
            __buyform_help.Font = new System.Drawing.Font(__buyform_help.Font.Name, 9, __buyform_help.Font.Style);
            
            __buyform_help.AddEvents();
            __buyform_form1.Controls.Add( __buyform_help );
            htControls.Add(@"__buyform_help",__buyform_help);
            __buyform_buy = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __buyform_buy.name = @"__buyform_buy";
            
            __buyform_buy.Left = 95;
            __buyform_buy.Top = 95;
            __buyform_buy.Width = 75;
            __buyform_buy.Height = 23;
            __buyform_buy.Text = @"Buy";
            
            __buyform_buy.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __buyform_buy.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __buyform_buy.Enabled = true;
            __buyform_buy.Visible = true;
            __buyform_buy.Font = new System.Drawing.Font(__buyform_buy.Font.Name, 9, __buyform_buy.Font.Style);
            
            __buyform_buy.AddEvents();
            __buyform_form1.Controls.Add( __buyform_buy );
            htControls.Add(@"__buyform_buy",__buyform_buy);
            __buyform_sell = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __buyform_sell.name = @"__buyform_sell";
            
            __buyform_sell.Left = 95;
            __buyform_sell.Top = 95;
            __buyform_sell.Width = 75;
            __buyform_sell.Height = 23;
            __buyform_sell.Text = @"Sell";
            
            __buyform_sell.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __buyform_sell.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __buyform_sell.Enabled = true;
            __buyform_sell.Visible = true;
            __buyform_sell.Font = new System.Drawing.Font(__buyform_sell.Font.Name, 9, __buyform_sell.Font.Style);
            
            __buyform_sell.AddEvents();
            __buyform_form1.Controls.Add( __buyform_sell );
            htControls.Add(@"__buyform_sell",__buyform_sell);
            // The up-down control is 60 wide, narrower than the 75 buttons around it.
            __buyform_num1 = new Telnorel.EnhancedControls.CEnhancedNumUpDown(this);
            __buyform_num1.name = @"__buyform_num1";
            
            __buyform_num1.Left = 95;
            __buyform_num1.Top = 95;
            __buyform_num1.Width = 60;
            
            // The up-down value is limited to 0 through 100 and starts at 0.
            __buyform_num1.Maximum = 100;
            // Maximum is assigned before Value, so Value is checked against the new range. As on a
            // Windows Forms NumericUpDown, a value outside Minimum to Maximum would be rejected,
            // and 0 falls inside.
            __buyform_num1.Value = 0;
            
            __buyform_num1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __buyform_num1.Enabled = true;
            __buyform_num1.Visible = true;
            // No Height, ForeColor or Font is set for the up-down control. Those keep the values
            // CEnhancedNumUpDown has after construction.
            __buyform_num1.AddEvents();
            __buyform_form1.Controls.Add( __buyform_num1 );
            htControls.Add(@"__buyform_num1",__buyform_num1);
            // The buy combo box matches the up-down's width of 60, with a height of 21.
            __buyform_combobox1 = new Telnorel.EnhancedControls.CEnhancedCombo(this);
            __buyform_combobox1.name = @"__buyform_combobox1";
            
            __buyform_combobox1.Left = 95;
            __buyform_combobox1.Top = 95;
            __buyform_combobox1.Width = 60;
            __buyform_combobox1.Height = 21;
            __buyform_combobox1.Text = @"";
            
            __buyform_combobox1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __buyform_combobox1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __buyform_combobox1.Enabled = true;
            __buyform_combobox1.Visible = true;
            __buyform_combobox1.Font = new System.Drawing.Font(__buyform_combobox1.Font.Name, 9, __buyform_combobox1.Font.Style);
            __buyform_form1.Controls.Add( __buyform_combobox1 );
			htControls.Add(@"__buyform_combobox1",__buyform_combobox1);
            __buyform_combobox1.AddEvents();
            // The Authorize form holds the OK button and the number text box. Its three ArrayLists
            // are registered separately and not placed on the form.
            __authorization_form1 = new Telnorel.EnhancedControls.CEnhancedForm(this);
            
            __authorization_form1.name = @"__authorization_form1";
            __authorization_form1.Text = @"Authorize";
            __authorization_form1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd3d3d3));
            __authorization_form1.graphics.FillRectangle(new SolidBrush(__authorization_form1.BackColor ), 0, 0, __authorization_form1.Width, __authorization_form1.Height);
            __authorization_form1.AddEvents();
            htControls.Add(@"__authorization_form1",__authorization_form1);
            
            __authorization_ok = new Telnorel.EnhancedControls.CEnhancedButton(this);
            __authorization_ok.name = @"__authorization_ok";
            
            // OK is 30 high, taller than the 23 used by the other buttons, and sits at Top 80
            // below the text box.
            __authorization_ok.Left = 95;
            __authorization_ok.Top = 80;
            __authorization_ok.Width = 75;
            __authorization_ok.Height = 30;
            __authorization_ok.Text = @"OK";
            
            __authorization_ok.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffd4d0c8));
            __authorization_ok.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __authorization_ok.Enabled = true;
            __authorization_ok.Visible = true;
            __authorization_ok.Font = new System.Drawing.Font(__authorization_ok.Font.Name, 9, __authorization_ok.Font.Style);
            
            __authorization_ok.AddEvents();
            __authorization_form1.Controls.Add( __authorization_ok );
            htControls.Add(@"__authorization_ok",__authorization_ok);
            __authorization_numtext = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
            __authorization_numtext.name = @"__authorization_numtext";
            
            // The text box spans Left 25 to 175 at width 150. At Top 25 and height 21, its bottom
            // edge is at 46, which leaves 34 pixels above the OK button at 80.
            __authorization_numtext.Left = 25;
            __authorization_numtext.Top = 25;
            __authorization_numtext.Width = 150;
            // The prompt is set as the box's own Text, so it stays in the box until the user
            // replaces it. Code that reads the box must expect this text if nothing was typed.
            __authorization_numtext.Text = @"Please enter your unique authorization number";
            
            __authorization_numtext.BackColor = System.Drawing.Color.FromArgb(unchecked((int)0xffffffff));
            __authorization_numtext.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
            __authorization_numtext.Enabled = true;
            __authorization_numtext.Visible = true;
            __authorization_numtext.Height = 21;
            __authorization_numtext.Font = new System.Drawing.Font(__authorization_numtext.Font.Name, 9, __authorization_numtext.Font.Style);
            __authorization_numtext.multiline = false;
            
            __authorization_numtext.AddEvents();
            __authorization_form1.Controls.Add( __authorization_numtext );
            htControls.Add(@"__authorization_numtext",__authorization_numtext);
            // Three empty ArrayLists for the authorization module, created here so that later subs
            // find them already registered by name.
            __authorization_alpha = 
new System.Collections.ArrayList();
// These lists are the last objects created. Each starts empty with Count 0, so any indexed read
// before items are added throws ArgumentOutOfRangeException.
htControls.Add(@"__authorization_alpha",__authorization_alpha);
            __authorization_numbers = 
new System.Collections.ArrayList();
// numbers is a separate instance from alpha. Adding to one leaves the other unchanged.
htControls.Add(@"__authorization_numbers",__authorization_numbers);
            __authorization_auth = 
new System.Collections.ArrayList();
// With this entry every field is created and registered, and initialize returns with both htSubs
// and htControls filled.
htControls.Add(@"__authorization_auth",__authorization_auth);
            }    

        }   

    }
